using System.Collections.Generic;
using net.velmevel.proto;

namespace CombatPrototype
{
/// <summary>
/// One spreadsheet row: how much a stat of a payload or behavior grows with each ability level past
/// the first. Rows that share a name form one growth mod.
/// </summary>
public class AbilityDataGrowthMod
{
	private static readonly string k_sheetName = "Spreadsheets/HLD_AbilityGrowthMods";

	private static Dictionary<string, List<AbilityDataGrowthMod>> s_mods = new Dictionary<string, List<AbilityDataGrowthMod>>();

	public string Name { get; private set; }

	public AbilityGrowthStat Stat { get; private set; }

	public float PerLevel { get; private set; }

	public static void Init()
	{
		s_mods = new Dictionary<string, List<AbilityDataGrowthMod>>();
		Spreadsheet spreadsheet = new Spreadsheet(k_sheetName);
		foreach (string category in spreadsheet.Categories)
		{
			int rows = spreadsheet.GetNumRows(category);
			for (int row = 0; row < rows; row++)
			{
				AbilityDataGrowthMod mod = new AbilityDataGrowthMod();
				mod.LoadFrom(spreadsheet, category, row);
				if (!s_mods.ContainsKey(mod.Name))
				{
					s_mods.Add(mod.Name, new List<AbilityDataGrowthMod>());
				}
				s_mods[mod.Name].Add(mod);
			}
		}
	}

	public void LoadFrom(Spreadsheet ss, string tabName, int row)
	{
		Name = ss.GetValue(tabName, "Growth_ID", row, string.Empty);
		Stat = ss.GetEnum(tabName, "Stat", row, AbilityGrowthStat.AGS_Invalid);
		PerLevel = ss.GetFloat(tabName, "Per_Level", row, 0f);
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
