using System.Collections.Generic;
using net.velmevel.proto;

namespace CombatPrototype
{
/// <summary>
/// One row of the combat data: a share of one of the caster's stats that adds to a value of a payload or
/// behavior (its damage, buff amount, buff duration or persist time). Rows that share a name form
/// one set.
/// </summary>
public class AbilityDataStatMod
{
	private static readonly string k_dataPath = "Combat/AbilityStatMods";

	private static Dictionary<string, ModSet> s_sets = new Dictionary<string, ModSet>();

	/// <summary>
	/// The stat mods of one payload or behavior; an empty set adds nothing.
	/// </summary>
	public class ModSet
	{
		private readonly List<AbilityDataStatMod> m_mods = new List<AbilityDataStatMod>();

		public void Add(AbilityDataStatMod mod)
		{
			m_mods.Add(mod);
		}

		/// <summary>
		/// Sums, over the mods of the given type, the percent of the caster's stat each one names.
		/// </summary>
		public float GetTotalModValue(AbilityStatModType type, ArmyStats stats)
		{
			float total = 0f;
			if (stats == null)
			{
				return total;
			}
			foreach (AbilityDataStatMod mod in m_mods)
			{
				if (mod.ModType == type)
				{
					total += GetStatValue(stats, mod.Stat) * mod.Percent / 100f;
				}
			}
			return total;
		}
	}

	public string Name { get; private set; }

	public AbilityStatModType ModType { get; private set; }

	public AbilityBuffStat Stat { get; private set; }

	public float Percent { get; private set; }

	public static void Init()
	{
		s_sets = new Dictionary<string, ModSet>();
		foreach (Dictionary<string, object> row in AbilityData.LoadRows(k_dataPath))
		{
			AbilityDataStatMod mod = new AbilityDataStatMod();
			mod.LoadFrom(row);
			if (!s_sets.ContainsKey(mod.Name))
			{
				s_sets.Add(mod.Name, new ModSet());
			}
			s_sets[mod.Name].Add(mod);
		}
	}

	public void LoadFrom(Dictionary<string, object> row)
	{
		Name = AbilityData.GetString(row, "StatMod_ID", string.Empty);
		ModType = AbilityData.GetEnum(row, "Mod_Type", AbilityStatModType.ASM_Invalid);
		Stat = AbilityData.GetEnum(row, "Stat", AbilityBuffStat.ABU_Invalid);
		Percent = AbilityData.GetFloat(row, "Percent", 0f);
	}

	/// <summary>
	/// An empty or unknown name gives an empty set.
	/// </summary>
	public static ModSet GetModSet(string name)
	{
		ModSet set;
		if (!string.IsNullOrEmpty(name) && s_sets.TryGetValue(name, out set))
		{
			return set;
		}
		return new ModSet();
	}

	private static float GetStatValue(ArmyStats stats, AbilityBuffStat stat)
	{
		switch (stat)
		{
		case AbilityBuffStat.ABU_PhysPwr:
			return stats.PhysicalPower;
		case AbilityBuffStat.ABU_PhysPen:
			return stats.PhysicalPen;
		case AbilityBuffStat.ABU_PhysDef:
			return stats.PhysicalDef;
		case AbilityBuffStat.ABU_MagPwr:
			return stats.MagicalPower;
		case AbilityBuffStat.ABU_MagPen:
			return stats.MagicalPen;
		case AbilityBuffStat.ABU_MagDef:
			return stats.MagicalDef;
		case AbilityBuffStat.ABU_MaxHp:
			return stats.MaxHp;
		case AbilityBuffStat.ABU_Speed:
			return stats.Speed;
		case AbilityBuffStat.ABU_EnergyGenRate:
			return stats.EnergyGenRate;
		case AbilityBuffStat.ABU_CriticalChance:
			return stats.CriticalChance;
		case AbilityBuffStat.ABU_CriticalBonus:
			return stats.CriticalBonus;
		case AbilityBuffStat.ABU_BasicAttackDamage:
			return stats.BasicAttackDamage;
		case AbilityBuffStat.ABU_BasicAttackCycleTime:
			return stats.BasicAttackCycleTime;
		case AbilityBuffStat.ABU_DamageShield:
			return stats.DamageShield;
		case AbilityBuffStat.ABU_LifeSteal:
			return stats.LifeSteal;
		default:
			return 0f;
		}
	}
}
}
