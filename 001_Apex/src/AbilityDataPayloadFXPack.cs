using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One spreadsheet row: the effects and sounds of a payload - execute, projectile, hits, target
/// marker - and the colour it tints a buffed army.
/// </summary>
public class AbilityDataPayloadFXPack
{
	private static readonly string k_sheetName = "Spreadsheets/HLD_PayloadFXPacks";

	private static Dictionary<string, AbilityDataPayloadFXPack> s_packs = new Dictionary<string, AbilityDataPayloadFXPack>();

	public string Name { get; private set; }

	public string ExecuteFX { get; private set; }

	public string Projectile { get; private set; }

	public string ProjectileHitFX { get; private set; }

	public string SoldierHitFX { get; private set; }

	public string TargetFX { get; private set; }

	public string ProjLaunchSound { get; private set; }

	public string ProjHitSound { get; private set; }

	public bool HasBuffColor { get; private set; }

	public Color BuffColor { get; private set; }

	public static void Init()
	{
		s_packs = new Dictionary<string, AbilityDataPayloadFXPack>();
		Spreadsheet spreadsheet = new Spreadsheet(k_sheetName);
		foreach (string category in spreadsheet.Categories)
		{
			int rows = spreadsheet.GetNumRows(category);
			for (int row = 0; row < rows; row++)
			{
				AbilityDataPayloadFXPack pack = new AbilityDataPayloadFXPack();
				pack.LoadFrom(spreadsheet, category, row);
				s_packs[pack.Name] = pack;
			}
		}
	}

	/// <summary>
	/// The buff colour is a hex RRGGBB cell; an empty or unreadable cell leaves the army untinted.
	/// </summary>
	public void LoadFrom(Spreadsheet ss, string tabName, int row)
	{
		Name = ss.GetValue(tabName, "FXPack_ID", row, string.Empty);
		ExecuteFX = ss.GetValue(tabName, "Execute_FX", row, string.Empty);
		Projectile = ss.GetValue(tabName, "Projectile_FX", row, string.Empty);
		ProjectileHitFX = ss.GetValue(tabName, "Projectile_Hit_FX", row, string.Empty);
		SoldierHitFX = ss.GetValue(tabName, "Soldier_Hit_FX", row, string.Empty);
		TargetFX = ss.GetValue(tabName, "Target_FX", row, string.Empty);
		ProjLaunchSound = ss.GetValue(tabName, "Projectile_Launch_Sound", row, string.Empty);
		ProjHitSound = ss.GetValue(tabName, "Projectile_Hit_Sound", row, string.Empty);
		int rgb;
		HasBuffColor = int.TryParse(ss.GetValue(tabName, "Buff_Color", row, string.Empty).TrimStart('#'), System.Globalization.NumberStyles.HexNumber, null, out rgb);
		BuffColor = HasBuffColor ? new Color(((rgb >> 16) & 0xFF) / 255f, ((rgb >> 8) & 0xFF) / 255f, (rgb & 0xFF) / 255f) : AbilityDataFXPack.DEFAULT_COLOR;
	}

	/// <summary>
	/// An empty or unknown name gives a pack with no effects.
	/// </summary>
	public static AbilityDataPayloadFXPack GetFXPack(string name)
	{
		AbilityDataPayloadFXPack pack;
		if (!string.IsNullOrEmpty(name) && s_packs.TryGetValue(name, out pack))
		{
			return pack;
		}
		return new AbilityDataPayloadFXPack();
	}
}
