using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One row of the combat data: the effects and sounds of a payload - execute, projectile, hits, target
/// marker - and the colour it tints a buffed army.
/// </summary>
public class AbilityDataPayloadFXPack
{
	private static readonly string k_dataPath = "Combat/PayloadFXPacks";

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
		foreach (Dictionary<string, object> row in AbilityData.LoadRows(k_dataPath))
		{
			AbilityDataPayloadFXPack pack = new AbilityDataPayloadFXPack();
			pack.LoadFrom(row);
			s_packs[pack.Name] = pack;
		}
	}

	/// <summary>
	/// The buff colour is a hex RRGGBB cell; an empty or unreadable cell leaves the army untinted.
	/// </summary>
	public void LoadFrom(Dictionary<string, object> row)
	{
		Name = AbilityData.GetString(row, "FXPack_ID", string.Empty);
		ExecuteFX = AbilityData.GetString(row, "Execute_FX", string.Empty);
		Projectile = AbilityData.GetString(row, "Projectile_FX", string.Empty);
		ProjectileHitFX = AbilityData.GetString(row, "Projectile_Hit_FX", string.Empty);
		SoldierHitFX = AbilityData.GetString(row, "Soldier_Hit_FX", string.Empty);
		TargetFX = AbilityData.GetString(row, "Target_FX", string.Empty);
		ProjLaunchSound = AbilityData.GetString(row, "Projectile_Launch_Sound", string.Empty);
		ProjHitSound = AbilityData.GetString(row, "Projectile_Hit_Sound", string.Empty);
		int rgb;
		HasBuffColor = int.TryParse(AbilityData.GetString(row, "Buff_Color", string.Empty).TrimStart('#'), System.Globalization.NumberStyles.HexNumber, null, out rgb);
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
