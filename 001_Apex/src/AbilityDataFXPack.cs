using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One row of the combat data: the look and sound of an ability - cast and execute effects, sounds,
/// weapon trails, screen shake and the presentation timing.
/// </summary>
public class AbilityDataFXPack
{
	/// <summary>
	/// The colour an army shows when no buff tints it.
	/// </summary>
	public static readonly Color DEFAULT_COLOR = Color.white;

	/// <summary>
	/// The smallest horizontal offset the hero presentation camera uses.
	/// </summary>
	public const float k_minOffset = 1.0f;

	private static readonly string k_dataPath = "Combat/AbilityFXPacks";

	private static Dictionary<string, AbilityDataFXPack> s_packs = new Dictionary<string, AbilityDataFXPack>();

	public string Name { get; private set; }

	public float PresentationTime { get; private set; }

	public float PresentationHorizontalOffset { get; private set; }

	public string CastSound { get; private set; }

	public string ExecuteSound { get; private set; }

	public string CoreCastFX { get; private set; }

	public string HandCastFX { get; private set; }

	public string WeaponTrail01 { get; private set; }

	public string WeaponTrail02 { get; private set; }

	public string WeaponTrail03 { get; private set; }

	public bool ScreenShake { get; private set; }

	public ScreenShakePoint ShakePoint { get; private set; }

	public ScreenShakeSize ShakeSize { get; private set; }

	public static void Init()
	{
		s_packs = new Dictionary<string, AbilityDataFXPack>();
		foreach (Dictionary<string, object> row in AbilityData.LoadRows(k_dataPath))
		{
			AbilityDataFXPack pack = new AbilityDataFXPack();
			pack.LoadFrom(row);
			s_packs[pack.Name] = pack;
		}
	}

	public void LoadFrom(Dictionary<string, object> row)
	{
		Name = AbilityData.GetString(row, "FXPack_ID", string.Empty);
		PresentationTime = AbilityData.GetFloat(row, "Presentation_Time", 0f);
		PresentationHorizontalOffset = AbilityData.GetFloat(row, "Presentation_Offset", k_minOffset);
		CastSound = AbilityData.GetString(row, "Cast_Sound", string.Empty);
		ExecuteSound = AbilityData.GetString(row, "Execute_Sound", string.Empty);
		CoreCastFX = AbilityData.GetString(row, "Core_Cast_FX", string.Empty);
		HandCastFX = AbilityData.GetString(row, "Hand_Cast_FX", string.Empty);
		WeaponTrail01 = AbilityData.GetString(row, "Weapon_Trail_1", string.Empty);
		WeaponTrail02 = AbilityData.GetString(row, "Weapon_Trail_2", string.Empty);
		WeaponTrail03 = AbilityData.GetString(row, "Weapon_Trail_3", string.Empty);
		ScreenShake = AbilityData.GetBool(row, "Screen_Shake");
		ShakePoint = AbilityData.GetEnum(row, "Shake_Point", ScreenShakePoint.Execute);
		ShakeSize = AbilityData.GetEnum(row, "Shake_Size", ScreenShakeSize.Small);
	}

	/// <summary>
	/// An empty or unknown name gives a pack with no effects.
	/// </summary>
	public static AbilityDataFXPack GetFXPack(string name)
	{
		AbilityDataFXPack pack;
		if (!string.IsNullOrEmpty(name) && s_packs.TryGetValue(name, out pack))
		{
			return pack;
		}
		return new AbilityDataFXPack { PresentationHorizontalOffset = k_minOffset };
	}
}
