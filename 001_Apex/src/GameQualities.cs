/*
 * Holds the current quality level as static state and applies it in two layers. The first is
 * Unity's own quality level, chosen by the enum's integer value. The second is the fog, blur and
 * resolution settings from the matching entry of a GameQualities asset, loaded on first use.
 * Setting Level applies both layers, raises onQualityLevelChange and saves the level to
 * PlayerPrefs; Load restores the saved or configured level and applies it without raising the
 * event or saving.
 */
using UnityEngine;
using System;

[CreateAssetMenu]
public class GameQualities : ScriptableObject
{
	private const string QUALITY_LEVEL_KEY = "QualityLevel";
	private const string QUALITY_CFG_NAME = "qualities";

	public static event Action<QualityLevel> onQualityLevelChange;

	/// <summary>
	/// Order matters: each value's integer is both the Unity quality index and the index into
	/// levels.
	/// </summary>
	public enum QualityLevel : int
	{
		Low,
		Medium,
		High,
		Ultra,
		Unknown,
	}

	public LevelSettings[] levels;

	[Serializable]
	public class LevelSettings
	{
		public string name = "Unknown";
		public bool fog = true;
		public bool blur = true;
		public bool adaptResolution = true;
	}

	// 全局默认画质级别
	private static QualityLevel s_qualityLevel = QualityLevel.Unknown;

	private static LevelSettings s_settings = new LevelSettings();

	public static QualityLevel Level
	{
		get { return s_qualityLevel; }
		set
		{
			// Assigning the current level does nothing: no settings are reapplied, no event is
			// raised and nothing is saved.
			if (s_qualityLevel == value)
			{
				return;
			}

			Debug.Log(string.Format("QualityLevel changed from {0} to {1}.", s_qualityLevel, value));

			s_qualityLevel = value;

			ApplyQualitySettings();

			if (onQualityLevelChange != null)
			{
				onQualityLevelChange(value);
			}

			SaveQualityLevel();
		}
	}

	public static LevelSettings Settings { get { return s_settings; } }

	private static void ApplyQualitySettings()
	{
		// 全局画质
		int levelIndex = (int)s_qualityLevel;
		QualitySettings.SetQualityLevel(levelIndex, true);

		// 额外画质
		SetExtraQualityLevel(levelIndex);
	}

	private static void SetExtraQualityLevel(int levelIndex)
	{
		if (s_instance == null)
		{
			var resObject = ResourceMgr.Load("chaos", QUALITY_CFG_NAME, typeof(GameQualities), true);  // [Warning] Resource path hardcoded
			if (resObject == null)
			{
				Debug.LogError("GameQualities can not loaded \"" + QUALITY_CFG_NAME + "\".");
				return;
			}
			s_instance = resObject as GameQualities;
		}

		// An out-of-range index, for example Unknown (4) when levels has four entries, leaves the
		// previous extra settings in place.
		if (s_instance.levels == null || levelIndex < 0 || levelIndex >= s_instance.levels.Length)
		{
			Debug.LogError("Invalid extra quality level settings or invalid extra quality level index \"" + levelIndex + "\".");
			return;
		}

		s_settings = s_instance.levels[levelIndex];

		ApplyExtraQualityLevel();
	}

	private static void ApplyExtraQualityLevel()
	{
		ApplyFog();
		ApplyBlur();
		ApplyResolution();
	}

	public static void Load()
	{
		try
		{
			// If the stored string is not a member name, parsing throws and the previous level is
			// kept and applied; at startup that level is Unknown.
			s_qualityLevel = (QualityLevel)Enum.Parse(typeof(QualityLevel),
				PlayerPrefs.GetString(QUALITY_LEVEL_KEY, GameCore.Configuration.Get("DefaultQuality", "Medium")));
		}
		catch (Exception ex)
		{
			Debug.LogWarning("Load QualityLevel failed: " + ex.Message);
		}

		ApplyQualitySettings();
	}

	private static void SaveQualityLevel()
	{
		PlayerPrefs.SetString(QUALITY_LEVEL_KEY, s_qualityLevel.ToString());
	}

	private static bool s_renderSettingsFog = true;
	public static bool fog
	{
		set
		{
			s_renderSettingsFog = value;
			ApplyFog();
		}
	}

	private static void ApplyFog()
	{
		// Fog is on only when the level's setting allows it and the runtime switch set through fog
		// is also on.
		RenderSettings.fog = s_settings.fog && s_renderSettingsFog;
	}

	private static void ApplyBlur()
	{
		UIScreenBlur.Enabled = s_settings.blur;
	}

	private static void ApplyResolution()
	{
		if (ResolutionSelector.Instance == null)
			return;

		if (s_settings.adaptResolution)
		{
			ResolutionSelector.Instance.UpdateResolution();
		}
		else
		{
			ResolutionSelector.Instance.ResetResolution();
		}
	}

	private static GameQualities s_instance = null;
}
