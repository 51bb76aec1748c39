/*
 * Picks a lower screen resolution for the running platform and screen density from inspector-set
 * configurations, and applies it while a black dialog covers the screen. UpdateResolution and
 * ResetResolution only record a pending target; nothing changes on screen until StartSwitchProcess
 * runs the coroutine that applies and clears it. m_isOriginal makes the two calls alternate, so a
 * downscale is recorded once until reset. Awake also records the original size and the diagonal
 * screen size in inches, and keeps the object across scenes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ResolutionSelector : MonoBehaviour
{
	[Serializable]
	public class ResolutionCfg
	{
		public RuntimePlatform platform = RuntimePlatform.Android;
		public int width = 1280;
		public int height = 800;
		public int refreshRate = DEFAULT_FPS;
		public float dpiMin = 0;
		public float dpiMax = 0;
		public bool enabled = true;
	}

	private const int DEFAULT_FPS = 30;

	public ResolutionCfg[] platforms;

	public int targetFrameRate = DEFAULT_FPS;

	private int m_originalWidth;
	private int m_originalHeight;
	private int m_originalRefreshRate;

	private bool m_hasTarget = false;
	private int m_targetWidth;
	private int m_targetHeight;
	private int m_targetRefreshRate;

	private bool m_isOriginal = true;

	private static ResolutionSelector _instance;
	public static ResolutionSelector Instance
	{
		get
		{
			return _instance;
		}
	}

	//-----------------------
	// Singleton implement
	//-----------------------
	private static string PREFAB = "resolution_selector";

	/// <summary>
	/// Only instantiates the prefab, and the new object's Awake sets the instance. Renaming drops
	/// the "(Clone)" suffix.
	/// </summary>
	public static void Create()
	{
		if(_instance != null)
		{
			return;
		}

		UnityEngine.Object prefab = Resources.Load(PREFAB);
		if(prefab == null)
		{
			Debug.LogWarning("Prefab not found: \"" + PREFAB + "\"");
			return;
		}

		GameObject obj = Instantiate(prefab) as GameObject;
		obj.name = prefab.name;
	}

	//-------------------------
	// MonoBehaviour interface
	//-------------------------
	private void Awake()
	{
		_instance = this;

		Application.targetFrameRate = targetFrameRate;

		// save the original resolution
		m_originalWidth = Screen.width;
		m_originalHeight = Screen.height;
		// The refresh rate to restore is the configured frame rate, not the display's rate.
		m_originalRefreshRate = targetFrameRate;

		GetDeviceSize();

		DontDestroyOnLoad(gameObject);
	}

	private static float s_sizeInch = 10; // 10 inch

	public static float DeviceSizeInch
	{
		get
		{
			return s_sizeInch;
		}
	}

	/// <summary>
	/// Computes the diagonal in inches from pixel size and DPI: 1280x800 at 320 DPI is 4 by 2.5
	/// inches, about 4.72 diagonal. With a DPI of 0 the default of 10 stays.
	/// </summary>
	private void GetDeviceSize()
	{
		float dpi = Screen.dpi;
		if(dpi > 0)
		{
			float w = Screen.width / dpi;
			float h = Screen.height / dpi;
			s_sizeInch = Mathf.Sqrt(w * w + h * h);
		}

		if(Debug.isDebugBuild)
		{
			Debug.Log("GetDeviceSize: " + s_sizeInch + "(DPI=" + dpi + " @" + Screen.width + "*" + Screen.height + ")");
		}
	}

	public bool IsSwitchRequired
	{
		get
		{
			return m_hasTarget;
		}
	}

	public void UpdateResolution()
	{
		if(!m_isOriginal)
		{
			return;
		}
		
		ResolutionCfg cfg = GetCfg(Application.platform);
		if(cfg != null)
		{
			SetProperResolution(cfg);
		}
	}

	public void ResetResolution()
	{
		// Nothing is restored when no downscale was recorded or no original size was saved.
		if(m_isOriginal || m_originalWidth == 0 || m_originalHeight == 0)
		{
			return;
		}
		
		SetTarget(m_originalWidth, m_originalHeight, m_originalRefreshRate);
		m_isOriginal = true;
	}

	private void RealSwitch()
	{
		if(!m_hasTarget)
		{
			return;
		}

		Screen.SetResolution(m_targetWidth, m_targetHeight, true, m_targetRefreshRate);
		Application.targetFrameRate = m_targetRefreshRate;
		m_hasTarget = false;
	}

	public void StartSwitchProcess()
	{
		StartCoroutine(SwitchResolutionProcess());
	}


	/// <summary>
	/// The black dialog opens a frame before the switch and closes two frames after it, so the
	/// change happens while the dialog covers the screen.
	/// </summary>
	public IEnumerator SwitchResolutionProcess()
	{
		yield return new WaitForEndOfFrame();
		
		GameUI.OpenDialog("Black", false, string.Empty);
		
		yield return new WaitForEndOfFrame();
		
		RealSwitch();
		
		yield return new WaitForEndOfFrame();
		
		yield return new WaitForEndOfFrame();
		
		GameUI.CloseDialog("Black");
		
		yield return new WaitForEndOfFrame();
	}

	/// <summary>
	/// Returns the first enabled entry, in array order, whose platform matches and whose DPI range
	/// holds the screen DPI. A bound of 0 disables that side of the range; a dpiMin of 200 skips a
	/// 160 DPI screen.
	/// </summary>
	public ResolutionCfg GetCfg(RuntimePlatform platform)
	{
		float dpi = Screen.dpi;
		
		foreach(ResolutionCfg cfg in platforms)
		{
			if(!cfg.enabled)
			{
				continue;
			}

			if(cfg.platform != platform)
			{
				continue;
			}
			
			if(cfg.dpiMin > 0 && dpi < cfg.dpiMin)
			{
				continue;
			}
			
			if(cfg.dpiMax > 0 && dpi > cfg.dpiMax)
			{
				continue;
			}
			
			return cfg;
		}

		return null;
	}
	
	/// <summary>
	/// Clamps each side to the config, then scales both sides by the smaller ratio to keep the
	/// aspect. A 1920x1080 screen with a 1280x800 config gives ratios 0.667 and 0.741, so the
	/// target is 1280x720. A refresh rate of 0 or less falls back to targetFrameRate.
	/// </summary>
	private void SetProperResolution(ResolutionCfg cfg)
	{
		// 1. Get the original size
		int originalWidth = Screen.currentResolution.width;
		int originalHeight = Screen.currentResolution.height;

		// 2. Calc new size
		int newWidth = Mathf.Min(originalWidth, cfg.width);
		int newHeight = Mathf.Min(originalHeight, cfg.height);

		float widthRatio = (float)newWidth / originalWidth;
		float heightRatio = (float)newHeight / originalHeight;

		float ratio = Mathf.Min(widthRatio, heightRatio);

		newWidth = Mathf.RoundToInt(ratio * originalWidth);
		newHeight = Mathf.RoundToInt(ratio * originalHeight);

		int refreshRate = cfg.refreshRate > 0 ? cfg.refreshRate : targetFrameRate;

		SetTarget(newWidth, newHeight, refreshRate);

		if(Debug.isDebugBuild)
		{
			Debug.Log("SetProperResolution: " + newWidth + " * " + newHeight + " original: " + originalWidth + " * " + originalHeight + " targetFrameRate=" + refreshRate);
		}

		m_isOriginal = false;
	}

	private void SetTarget(int width, int height, int refreshRate)
	{
		m_targetWidth = width;
		m_targetHeight = height;
		m_targetRefreshRate = refreshRate;
		m_hasTarget = true;
	}
}
