using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One spreadsheet row: the look and sound of an ability - cast and execute effects, sounds,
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

	private static readonly string k_sheetName = "Spreadsheets/HLD_AbilityFXPacks";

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
		Spreadsheet spreadsheet = new Spreadsheet(k_sheetName);
		foreach (string category in spreadsheet.Categories)
		{
			int rows = spreadsheet.GetNumRows(category);
			for (int row = 0; row < rows; row++)
			{
				AbilityDataFXPack pack = new AbilityDataFXPack();
				pack.LoadFrom(spreadsheet, category, row);
				s_packs[pack.Name] = pack;
			}
		}
	}

	public void LoadFrom(Spreadsheet ss, string tabName, int row)
	{
		Name = ss.GetValue(tabName, "FXPack_ID", row, string.Empty);
		PresentationTime = ss.GetFloat(tabName, "Presentation_Time", row, 0f);
		PresentationHorizontalOffset = ss.GetFloat(tabName, "Presentation_Offset", row, k_minOffset);
		CastSound = ss.GetValue(tabName, "Cast_Sound", row, string.Empty);
		ExecuteSound = ss.GetValue(tabName, "Execute_Sound", row, string.Empty);
		CoreCastFX = ss.GetValue(tabName, "Core_Cast_FX", row, string.Empty);
		HandCastFX = ss.GetValue(tabName, "Hand_Cast_FX", row, string.Empty);
		WeaponTrail01 = ss.GetValue(tabName, "Weapon_Trail_1", row, string.Empty);
		WeaponTrail02 = ss.GetValue(tabName, "Weapon_Trail_2", row, string.Empty);
		WeaponTrail03 = ss.GetValue(tabName, "Weapon_Trail_3", row, string.Empty);
		ScreenShake = ss.GetInt(tabName, "Screen_Shake", row, 0) != 0;
		ShakePoint = ss.GetEnum(tabName, "Shake_Point", row, ScreenShakePoint.Execute);
		ShakeSize = ss.GetEnum(tabName, "Shake_Size", row, ScreenShakeSize.Small);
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
