/*
 * Plays a death dissolve on a unit. StartDecay finds renderers by tag or skinned-mesh search and
 * swaps each material's shader to a decay shader. It also hides the blob shadow and leader mark,
 * and enables the component. Update then drives the "_StepDepth" material value from 0 to 1 over
 * the configured duration using combat time, and disables itself when done. EndDecay restores the
 * remembered shaders and the markers; Reset calls it, and Reset runs on Awake, on destroy and at
 * the start of each StartDecay, so a repeated start first puts back the previous shaders.
 */
using System.Collections.Generic;
using UnityEngine;

public class DeathDecay : MonoBehaviour
{
	/// <summary>
	/// Pairs a material with the shader it had before decay so EndDecay can put it back.
	/// </summary>
	private sealed class MatInfo
	{
		public Material m_material;

		public Shader m_beforeShaderPtr;
	}

	/// <summary>
	/// Cache shared by all instances, keyed by the original shader name, so the shader search runs
	/// once per name.
	/// </summary>
	private static Dictionary<string, Shader> s_decayShaders = new Dictionary<string, Shader>();
	private float m_duration = 1.5f;
	private float m_elapsed;
	/// <summary>
	/// Read from configuration by the first instance to wake; zero marks it as not yet read.
	/// </summary>
	private static float s_duration = 0;
	private List<MatInfo> m_matInfos = new List<MatInfo>();
	private bool m_isCompleted;

	/// <summary>
	/// Computed instance property: isStarted
	/// </summary>
	public bool IsStarted
	{
		// True while decay is running or after it has finished; false before the first start or
		// after Reset.
		get
		{
			if (!enabled)
			{
				return m_isCompleted;
			}
			return true;
		}
	}

	/// <summary>
	/// Computed instance property: isComplete
	/// </summary>
	public bool IsComplete => m_isCompleted;

	public void Reset()
	{
		enabled = false;
		m_isCompleted = false;
		m_elapsed = 0f;
		EndDecay();
	}

	private void Awake()
	{
		if (s_duration == 0f)
		{
			s_duration = GameCore.Configuration.GetFloat("DebugDecayDuration", 1.5f);
		}
		m_duration = s_duration;
		Reset();
	}

	private void OnDestroy()
	{
		Reset();
	}

	public void StartDecay()
	{
		Reset();
		enabled = true;
		Soldier.SetBlobShadow(base.transform, visible: false);
		Soldier.SetLeaderMark(base.transform, visible: false);
		Renderer[] renderers = OUtility.FindRenderersWithTagOrSMR(base.gameObject, "Decayed");
		if (renderers != null && renderers.Length != 0)
		{
			foreach (Renderer renderer in renderers)
			{
				// Reading renderer.material gives this renderer its own material instance, so
				// swapping its shader does not change other objects sharing the asset.
				if (renderer.material == null)
				{
					continue;
				}
				Material material = renderer.material;
				MatInfo matInfo = new MatInfo();
				matInfo.m_material = material;
				matInfo.m_beforeShaderPtr = material.shader;
				m_matInfos.Add(matInfo);
				Shader shader = GetDecayShader(material.shader.name);
				material.shader = shader;
				material.SetFloat("_StepDepth", 0f);
			}
		}
	}

	public void EndDecay()
	{
		foreach (MatInfo matInfo in m_matInfos)
		{
			matInfo.m_material.shader = matInfo.m_beforeShaderPtr;
		}
		// Clearing the list keeps a second EndDecay from restoring anything twice.
		m_matInfos = new List<MatInfo>();
		Soldier.SetBlobShadow(base.transform, visible: true);
		Soldier.SetLeaderMark(base.transform, visible: true);
	}

	private void Update()
	{
		m_elapsed += CombatTimebase.Instance.DeltaTime;
		// Progress is elapsed combat time over duration, clamped to 0..1: with the 1.5 default,
		// 0.75 seconds in gives 0.5.
		float progress = Mathf.Clamp01(m_elapsed / m_duration);
		foreach (MatInfo matInfo in m_matInfos)
		{
			matInfo.m_material.SetFloat("_StepDepth", progress);
		}
		if (progress >= 1f)
		{
			enabled = false;
			m_isCompleted = true;
		}
	}

	private Shader GetDecayShader(string shaderName)
	{
		Shader value = null;
		if (!s_decayShaders.TryGetValue(shaderName, out value))
		{
			value = FindDecayShader(shaderName);
			s_decayShaders.Add(shaderName, value);
		}
		return value;
	}

	private Shader FindDecayShader(string shaderName)
	{
		string name;
		// One specific source shader maps to its own decay variant; every other shader shares the
		// general one.
		switch (shaderName)
		{
		case "uv(txc)frag(frag)":
			name = "Hidden/Blightwood Decay";
			break;
		default:
			name = "Hidden/Blightwood";
			break;
		}
		return Shader.Find(name);
	}
}
