using System.Collections.Generic;
using net.velmevel.proto;

namespace CombatPrototype
{
/// <summary>
/// One row of the combat data: how much a stat of a payload or behavior grows with each ability level past
/// the first. Rows that share a name form one growth mod.
/// </summary>
public class AbilityDataGrowthMod
{
	private static readonly string k_dataPath = "Combat/AbilityGrowthMods";

	private static Dictionary<string, List<AbilityDataGrowthMod>> s_mods = new Dictionary<string, List<AbilityDataGrowthMod>>();

	public string Name { get; private set; }

	public AbilityGrowthStat Stat { get; private set; }

	public float PerLevel { get; private set; }

	public static void Init()
	{
		s_mods = new Dictionary<string, List<AbilityDataGrowthMod>>();
		foreach (Dictionary<string, object> row in AbilityData.LoadRows(k_dataPath))
		{
			AbilityDataGrowthMod mod = new AbilityDataGrowthMod();
			mod.LoadFrom(row);
			if (!s_mods.ContainsKey(mod.Name))
			{
				s_mods.Add(mod.Name, new List<AbilityDataGrowthMod>());
			}
			s_mods[mod.Name].Add(mod);
		}
	}

	public void LoadFrom(Dictionary<string, object> row)
	{
		Name = AbilityData.GetString(row, "Growth_ID", string.Empty);
		Stat = AbilityData.GetEnum(row, "Stat", AbilityGrowthStat.AGS_Invalid);
		PerLevel = AbilityData.GetFloat(row, "Per_Level", 0f);
	}

	/// <summary>
	/// The base value holds at level 1 (and at 0, which callers use to read the base); each level
	/// above adds the growth of the named mod for that stat. An unknown or empty name adds nothing.
	/// </summary>
	public static float GetValue(string modName, AbilityGrowthStat stat, float baseValue, int level)
	{
		List<AbilityDataGrowthMod> mods;
		if (level <= 1 || string.IsNullOrEmpty(modName) || !s_mods.TryGetValue(modName, out mods))
		{
			return baseValue;
		}
		float value = baseValue;
		foreach (AbilityDataGrowthMod mod in mods)
		{
			if (mod.Stat == stat)
			{
				value += mod.PerLevel * (level - 1);
			}
		}
		return value;
	}
}
}
