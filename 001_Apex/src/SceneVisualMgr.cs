/*
 * Applies and captures named scene looks stored in SceneVisualSettings assets: ambient and fog
 * values, lightmap textures, a character brightness and per-material shader properties. Awake
 * first pushes serialized lightmap indices and scale-offsets onto renderers and the terrain.
 * OnEnable then loads the asset named through the static LoadingSettingName, or the defaultIndex
 * entry when no name is set. SwitchTo copies an asset into RenderSettings, LightmapSettings,
 * GameQualities.fog, the character settings and the materials array, pairing materials with
 * MaterialInfo entries by array position. SaveTo runs that path in reverse and writes the live
 * values back into the asset.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Rendering;

public class SceneVisualMgr : MonoBehaviour
{
	/// <summary>
	/// Describes one shader property that Save reads. The constructor adds the leading underscore,
	/// so "RimAmount" is looked up as "_RimAmount".
	/// </summary>
	private struct MaterialPropertyInfo
	{
		public string name;

		public SceneVisualSettings.ValueType type;

		public MaterialPropertyInfo(string name, SceneVisualSettings.ValueType type)
		{
			this.name = "_" + name;
			this.type = type;
		}
	}

	private delegate void LoadMaterialFunc<T>(Material mat, T settings);

	private delegate void SaveMaterialFunc<T>(Material mat, T settings);

	/// <summary>
	/// Serialized lightmap placement for one renderer. Awake writes it back onto the renderer,
	/// replacing whatever index and scale-offset the renderer had.
	/// </summary>
	[Serializable]
	private struct RendererInfo
	{
		public Renderer renderer;

		public int lightmapIndex;

		public Vector4 lightmapOffsetScale;
	}

	/// <summary>
	/// Fixed list of the only properties that Save captures. Load, by contrast, writes back any
	/// property stored in the asset, whatever its name.
	/// </summary>
	private static readonly MaterialPropertyInfo[] MAT_PROPERTY_INFOS = new MaterialPropertyInfo[]
	{
		new MaterialPropertyInfo("MainTextureColor", SceneVisualSettings.ValueType.Color),
		new MaterialPropertyInfo("RedChannelColor", SceneVisualSettings.ValueType.Color),
		new MaterialPropertyInfo("GreenChannelColor", SceneVisualSettings.ValueType.Color),
		new MaterialPropertyInfo("BlueChannelColor", SceneVisualSettings.ValueType.Color),
		new MaterialPropertyInfo("AlphaChannelColor", SceneVisualSettings.ValueType.Color),
		new MaterialPropertyInfo("RedVertexColor", SceneVisualSettings.ValueType.Color),
		new MaterialPropertyInfo("GreenVertexColor", SceneVisualSettings.ValueType.Color),
		new MaterialPropertyInfo("BlueVertexColor", SceneVisualSettings.ValueType.Color),
		new MaterialPropertyInfo("VertexAlphaColor", SceneVisualSettings.ValueType.Color),
		new MaterialPropertyInfo("BlackVertexColor", SceneVisualSettings.ValueType.Color),
		new MaterialPropertyInfo("RedChannelBias", SceneVisualSettings.ValueType.Float),
		new MaterialPropertyInfo("RedChannelContrast", SceneVisualSettings.ValueType.Float),
		new MaterialPropertyInfo("GreenChannelBias", SceneVisualSettings.ValueType.Float),
		new MaterialPropertyInfo("GreenChannelContrast", SceneVisualSettings.ValueType.Float),
		new MaterialPropertyInfo("BlueChannelBias", SceneVisualSettings.ValueType.Float),
		new MaterialPropertyInfo("BlueChannelContrast", SceneVisualSettings.ValueType.Float),
		new MaterialPropertyInfo("AlphaChannelBias", SceneVisualSettings.ValueType.Float),
		new MaterialPropertyInfo("AlphaChannelContrast", SceneVisualSettings.ValueType.Float),
		new MaterialPropertyInfo("AlphaChannelCutoff", SceneVisualSettings.ValueType.Float),
		new MaterialPropertyInfo("AlphaChannelPosterize", SceneVisualSettings.ValueType.Float),
		new MaterialPropertyInfo("RedVertexBias", SceneVisualSettings.ValueType.Float),
		new MaterialPropertyInfo("RedVertexContrast", SceneVisualSettings.ValueType.Float),
		new MaterialPropertyInfo("RedVertexMultiplier", SceneVisualSettings.ValueType.Float),
		new MaterialPropertyInfo("GreenVertexBias", SceneVisualSettings.ValueType.Float),
		new MaterialPropertyInfo("GreenVertexContrast", SceneVisualSettings.ValueType.Float),
		new MaterialPropertyInfo("BlueVertexBias", SceneVisualSettings.ValueType.Float),
		new MaterialPropertyInfo("BlueVertexContrast", SceneVisualSettings.ValueType.Float),
		new MaterialPropertyInfo("VertexAlphaBias", SceneVisualSettings.ValueType.Float),
		new MaterialPropertyInfo("VertexAlphaContrast", SceneVisualSettings.ValueType.Float),
		new MaterialPropertyInfo("VertexAlphaMultiplier", SceneVisualSettings.ValueType.Float),
		new MaterialPropertyInfo("ScrollSpeedU", SceneVisualSettings.ValueType.Float),
		new MaterialPropertyInfo("ScrollSpeedV", SceneVisualSettings.ValueType.Float),
		new MaterialPropertyInfo("ScrollColor", SceneVisualSettings.ValueType.Color),
		new MaterialPropertyInfo("DistortAmountRedGreen", SceneVisualSettings.ValueType.Float),
		new MaterialPropertyInfo("DistortAmountBlueAlpha", SceneVisualSettings.ValueType.Float),
		new MaterialPropertyInfo("ObjectUVOffset", SceneVisualSettings.ValueType.Float),
		new MaterialPropertyInfo("RimColor", SceneVisualSettings.ValueType.Color),
		new MaterialPropertyInfo("RimAmount", SceneVisualSettings.ValueType.Float)
	};

	public int defaultIndex;

	public SceneVisualSettings[] sceneVisualSettings;

	public SceneVisualSettings.CharacterSettings character;

	/// <summary>
	/// Entry i pairs with entry i of the asset's materials array, so reordering either side applies
	/// properties to the wrong material.
	/// </summary>
	public Material[] materials;

	[SerializeField]
	private RendererInfo[] m_rendererInfo;

	[SerializeField]
	private RendererInfo m_terrainInfo;

	/// <summary>
	/// Guards m_terrainInfo, whose default value still holds lightmapIndex 0 and would otherwise
	/// overwrite the terrain's placement.
	/// </summary>
	[SerializeField]
	private bool m_hasTerrainInfo;

	private int m_currentIndex = -1;

	/// <summary>
	/// This field is static and never cleared here. Until it is reassigned, it decides the settings
	/// for every manager enabled afterwards, not only the next one.
	/// </summary>
	private static string s_loadingSettingName;

	private static SceneVisualSettings.CharacterSettings s_characterSettings;

	public static string LoadingSettingName
	{
		set
		{
			s_loadingSettingName = value;
		}
	}

	public static SceneVisualSettings.CharacterSettings CharacterSettings
	{
		get
		{
			return s_characterSettings;
		}
	}

	public int CurrentIndex
	{
		get
		{
			return m_currentIndex;
		}
	}

	/// <summary>
	/// Only the first Terrain found on this object or its children receives m_terrainInfo.
	/// </summary>
	private void Awake()
	{
		if (m_rendererInfo != null && m_rendererInfo.Length > 0)
		{
			ApplyRendererInfo(m_rendererInfo);
		}
		if (m_hasTerrainInfo)
		{
			Terrain componentInChildren = base.gameObject.GetComponentInChildren<Terrain>();
			if (componentInChildren != null)
			{
				componentInChildren.lightmapIndex = m_terrainInfo.lightmapIndex;
				componentInChildren.lightmapScaleOffset = m_terrainInfo.lightmapOffsetScale;
			}
		}
	}

	private void OnEnable()
	{
		if (string.IsNullOrEmpty(s_loadingSettingName))
		{
			SwitchTo(defaultIndex);
		}
		else
		{
			SwitchTo(s_loadingSettingName);
		}
	}

	/// <summary>
	/// Searches by asset name in order. Null entries are skipped, and the first match wins when two
	/// assets share a name.
	/// </summary>
	public void SwitchTo(string name)
	{
		for (int i = 0; i < sceneVisualSettings.Length; i++)
		{
			SceneVisualSettings settings = sceneVisualSettings[i];
			if (settings != null && settings.name == name)
			{
				SwitchTo(i);
				return;
			}
		}
		Debug.LogWarning("SceneVisualSettings not found \"" + name + "\"");
	}

	/// <summary>
	/// Loads render settings, then character brightness, then materials. A bad index or a null
	/// entry logs a warning and leaves m_currentIndex and the scene unchanged.
	/// </summary>
	public void SwitchTo(int index)
	{
		if (index < 0 || index >= sceneVisualSettings.Length)
		{
			Debug.LogWarning("Invalid scene visual settings index " + index);
			return;
		}
		SceneVisualSettings settings = sceneVisualSettings[index];
		if (settings == null)
		{
			Debug.LogWarning("Scene visual settings is null at index=" + index);
			return;
		}
		m_currentIndex = index;
		Load(settings.renderSettings);
		Load(settings.characterSettings);
		Load(materials, settings.materials, Load);
		Debug.Log("Scene visual settings loaded \"" + settings.name + "\".");
	}

	/// <summary>
	/// Replaces the asset's materials array rather than merging into it. The asset gets one entry
	/// per current material, so old entries past that count are lost, and a null materials array
	/// leaves the asset's array null.
	/// </summary>
	public bool SaveTo(int index)
	{
		if (index < 0 || index >= sceneVisualSettings.Length)
		{
			Debug.LogWarning("Invalid scene visual settings index " + index);
			return false;
		}
		SceneVisualSettings obj = sceneVisualSettings[index];
		if (obj == null)
		{
			Debug.LogWarning("Scene visual settings is null at index=" + index);
			return false;
		}
		Save(obj.renderSettings);
		Save(obj.characterSettings);
		obj.materials = Save<SceneVisualSettings.MaterialInfo>(materials, Save);
		Debug.Log("Scene visual settings saved to \"" + obj.name + "\".");
		return true;
	}

	/// <summary>
	/// Pairs materials and entries by position up to the shorter array. For example, 5 materials
	/// and 3 entries log the mismatch and load only slots 0 to 2. Null slots on either side are
	/// skipped one by one, and a null array skips everything without a warning.
	/// </summary>
	private void Load<T>(Material[] mats, T[] settings, LoadMaterialFunc<T> loadFunc)
	{
		if (mats == null || settings == null)
		{
			return;
		}
		if (mats.Length != settings.Length)
		{
			Debug.LogWarning($"[{typeof(T).Name}] possible error when load: number of material({mats.Length}) does not match number of settings({settings.Length}).");
		}
		for (int i = 0; i < Mathf.Min(mats.Length, settings.Length); i++)
		{
			if (!(mats[i] == null) && settings[i] != null)
			{
				loadFunc(mats[i], settings[i]);
			}
		}
	}

	/// <summary>
	/// Creates an entry for every slot, null materials included, so positions still line up with
	/// the materials array when loaded. Null slots keep a blank entry.
	/// </summary>
	private T[] Save<T>(Material[] mats, SaveMaterialFunc<T> saveFunc)
	{
		if (mats == null)
		{
			return null;
		}
		T[] entries = new T[mats.Length];
		int savedCount = 0;
		for (int i = 0; i < mats.Length; i++)
		{
			entries[i] = (T)Activator.CreateInstance(typeof(T));
			if (!(mats[i] == null))
			{
				savedCount++;
				saveFunc(mats[i], entries[i]);
			}
		}
		Debug.Log($"[{typeof(T).Name}] {savedCount} material(s) saved.");
		return entries;
	}

	private void Load(SceneVisualSettings.RenderSettings settings)
	{
		// Flat ambient uses only the one ambientColor, which is also the only ambient colour that
		// Save stores.
		RenderSettings.ambientMode = AmbientMode.Flat;
		RenderSettings.ambientLight = settings.ambientColor;
		RenderSettings.ambientIntensity = settings.ambientIntensity;
		GameQualities.fog = settings.fog;
		RenderSettings.fogMode = settings.fogMode;
		RenderSettings.fogColor = settings.fogColor;
		RenderSettings.fogStartDistance = settings.fogStartDistance;
		RenderSettings.fogEndDistance = settings.fogEndDistance;
		// A null or empty lightmap list keeps the scene's current lightmaps instead of clearing
		// them.
		if (settings.lightmaps != null && settings.lightmaps.Length > 0)
		{
			LightmapData[] lightmaps = new LightmapData[settings.lightmaps.Length];
			for (int i = 0; i < lightmaps.Length; i++)
			{
				lightmaps[i] = new LightmapData();
				lightmaps[i].lightmapFar = settings.lightmaps[i];
			}
			LightmapSettings.lightmaps = lightmaps;
			LightmapSettings.lightmapsMode = LightmapsMode.NonDirectional;
		}
	}

	/// <summary>
	/// Lightmaps are saved even when there are none, giving an empty array that Load then ignores.
	/// ambientMode is not stored because Load always sets Flat.
	/// </summary>
	private void Save(SceneVisualSettings.RenderSettings settings)
	{
		settings.ambientColor = RenderSettings.ambientLight;
		settings.ambientIntensity = RenderSettings.ambientIntensity;
		settings.fog = RenderSettings.fog;
		settings.fogMode = RenderSettings.fogMode;
		settings.fogColor = RenderSettings.fogColor;
		settings.fogStartDistance = RenderSettings.fogStartDistance;
		settings.fogEndDistance = RenderSettings.fogEndDistance;
		LightmapData[] lightmaps = LightmapSettings.lightmaps;
		settings.lightmaps = new Texture2D[lightmaps.Length];
		for (int i = 0; i < lightmaps.Length; i++)
		{
			settings.lightmaps[i] = lightmaps[i].lightmapFar;
		}
	}

	private void Load(SceneVisualSettings.CharacterSettings settings)
	{
		s_characterSettings = settings;
		character.brightness = settings.brightness;
	}

	private void Save(SceneVisualSettings.CharacterSettings settings)
	{
		settings.brightness = character.brightness;
	}

	private void Load(Material[] mats, IList<SceneVisualSettings.MaterialInfo> infos)
	{
		int count = Mathf.Min(mats.Length, infos.Count);
		for (int i = 0; i < count; i++)
		{
			Load(mats[i], infos[i]);
		}
	}

	private void Load(Material mat, SceneVisualSettings.MaterialInfo info)
	{
		for (int i = 0; i < info.properties.Length; i++)
		{
			Load(mat, info.properties[i]);
		}
	}

	/// <summary>
	/// Keeps only listed properties that the shader exposes and that read without error. For
	/// example, a shader with _RimColor but no _RimAmount yields one entry. The name is stored, but
	/// loading pairs materials by index, not by name.
	/// </summary>
	private void Save(Material mat, SceneVisualSettings.MaterialInfo info)
	{
		List<SceneVisualSettings.MaterialProperty> list = new List<SceneVisualSettings.MaterialProperty>();
		for (int i = 0; i < MAT_PROPERTY_INFOS.Length; i++)
		{
			MaterialPropertyInfo materialPropertyInfo = MAT_PROPERTY_INFOS[i];
			if (!mat.HasProperty(materialPropertyInfo.name))
			{
				continue;
			}
			SceneVisualSettings.MaterialProperty materialProperty = Save(mat, materialPropertyInfo);
			if (materialProperty != null)
			{
				list.Add(materialProperty);
			}
		}
		info.name = mat.name;
		info.properties = list.ToArray();
	}

	private void Load(Material mat, SceneVisualSettings.MaterialProperty property)
	{
		switch (property.type)
		{
		case SceneVisualSettings.ValueType.Float:
			mat.SetFloat(property.name, property.valueFloat);
			break;
		case SceneVisualSettings.ValueType.Color:
			mat.SetColor(property.name, property.valueColor);
			break;
		}
	}

	/// <summary>
	/// Returns null when the read throws or the type is neither Float nor Color, and the caller
	/// then drops the property. Exceptions are logged, not rethrown.
	/// </summary>
	private SceneVisualSettings.MaterialProperty Save(Material mat, MaterialPropertyInfo propertyInfo)
	{
		SceneVisualSettings.MaterialProperty materialProperty = new SceneVisualSettings.MaterialProperty();
		materialProperty.name = propertyInfo.name;
		materialProperty.type = propertyInfo.type;
		try
		{
			switch (propertyInfo.type)
			{
			case SceneVisualSettings.ValueType.Float:
				materialProperty.valueFloat = mat.GetFloat(propertyInfo.name);
				break;
			case SceneVisualSettings.ValueType.Color:
				materialProperty.valueColor = mat.GetColor(propertyInfo.name);
				break;
			default:
				return null;
			}
		}
		catch (Exception exception)
		{
			Debug.LogException(exception);
			return null;
		}
		return materialProperty;
	}

	private static void ApplyRendererInfo(RendererInfo[] infos)
	{
		for (int i = 0; i < infos.Length; i++)
		{
			RendererInfo rendererInfo = infos[i];
			if (!(rendererInfo.renderer == null))
			{
				rendererInfo.renderer.lightmapIndex = rendererInfo.lightmapIndex;
				rendererInfo.renderer.lightmapScaleOffset = rendererInfo.lightmapOffsetScale;
			}
		}
	}
}
