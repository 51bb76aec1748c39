/*
 * Computes a hero's displayed combat power: four stat scores read from the stats state are summed
 * and scaled by an energy factor, and a flat amount per ability level is added on top. Every stat
 * property reads the stored state each time it is accessed, so nothing is cached and a later
 * change to that state shows up on the next TotalPower read.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HeroDisplayStats
{
	//从表原始配置读取出来的，不要随便改
	private HeroStatsState stats;

	//配置表数据
	private HeroDef heroDef;
	private IList<int> abilityLevels;

	//计算中间值
	private float BasicDps { get { return this.BasicAttackDamage / this.BasicAttackCycleTime; } }
	private float EnergyCycleTime { get { return 1f / this.EnergyRate * 60f; } }

	public HeroDisplayStats(HeroStatsState stats, HeroDef heroDef, int troopCapacity, IList<int> abilityLevels)
	{
		this.stats = stats;
		this.heroDef = heroDef;
		this.abilityLevels = abilityLevels;
	}

	public float TotalPower { get { return this.StatsPower + this.AbilityPower; } }
	public float StatsPower { get { return (PhysicalAttackScore + PhysicalPowerScore + MagicalPowerScore + DefenseScore) * EnergyFactor; } }
	public float AbilityPower { get { return CalculateAbilityPower(); } }

	//物理伤害转化率 11
	private float PhysicalAttackScore { get {
		// With CriticalChance 20, CriticalBonus 1.5 and PhysicalPen 100 the multiplier is 1 +
		// 0.2*0.5 + 0.2 = 1.3, applied to thirty seconds of basic damage per second; a zero cycle
		// time makes BasicDps infinite under float division rather than throwing.
		return (1f + this.CriticalChance / 100f * (this.CriticalBonus - 1f) + this.PhysicalPen / 500f) * (this.BasicDps * 30f);
	} }

	//加伤转化率 24
	private float PhysicalPowerScore { get { 
		return PhysicalPower * 10f * (1f + PhysicalPen / 500f);
	} }

	//物理/加伤转化率 -5, 37, 43
	private float MagicalPowerScore { get { return MagicalPower * 10f * (1f + MagicalPen / 500f); } }
	/// <summary>
	/// Each defense adds a share that approaches 1 as it grows: Health 1000 with PhysicalDef 500
	/// and MagicalDef 0 gives 1000 * (1 + 0.5 + 0) = 1500.
	/// </summary>
	private float DefenseScore { get { return Health * (1f + PhysicalDef / (PhysicalDef + 500f) + MagicalDef / (MagicalDef + 500f)); } }

	//热度（暂时没有）
	private float EnergyFactor { get { return 1f + 60f / EnergyRate / 100f; } }

	//技能转化率
	/// <summary>
	/// 统计技能总战力
	/// </summary>
	private float CalculateAbilityPower()
	{
		float power = 0f;

		// Only slots present in both the ability names and the level list count, so extra names or
		// levels are ignored; slots with an empty name add nothing.
		for (int i = 0; i < Mathf.Min(this.heroDef.ability.Length, this.abilityLevels.Count); i++) {
			if (!string.IsNullOrEmpty(this.heroDef.ability[i])) {
				power += this.CalculateSingleAbilityPower(this.heroDef.ability[i], this.abilityLevels[i]);
			}
		}
		return power;
	}

	/// <summary>
	/// 单个技能的战力计算
	/// </summary>
	/// <param name="abilityName"> 英雄技能数据</param>
	/// <param name="abilityLevel">技能等级</param>
	private float CalculateSingleAbilityPower(string abilityName, int abilityLevel)
	{
		float ret = 0f;

		// Power depends only on the level, e.g. level 3 gives 300; the ability name is not
		// consulted.
		ret = 100 * abilityLevel;

		return ret;
	}

	//物理
	private float BasicAttackDamage { get { return this.stats.GetFloat(HeroStatsEnum.BasicAttackDamage); } } // 物理攻击伤害
	private float BasicAttackCycleTime { get { return this.stats.GetFloat(HeroStatsEnum.BasicAttackCycleTime); } } // 物理(力量型根据英雄配置，法系按照攻速最高的一个算？？？)
	private int PhysicalPower { get { return this.stats.GetInt(HeroStatsEnum.PhysicalPower); } } // 物攻（物理（力量型））
	private int PhysicalDef { get { return this.stats.GetInt(HeroStatsEnum.PhysicalDef); } } // 物防
	private int PhysicalPen { get { return this.stats.GetInt(HeroStatsEnum.PhysicalPen); } } // 物穿

	//法术
	private int MagicalPower { get { return this.stats.GetInt(HeroStatsEnum.MagicalPower); } } // 技攻
	private int MagicalDef { get { return this.stats.GetInt(HeroStatsEnum.MagicalDef); } } // 技防
	private int MagicalPen { get { return this.stats.GetInt(HeroStatsEnum.MagicalPen); } } // 技穿

	//通用
	private int Health { get { return this.stats.GetInt(HeroStatsEnum.Health); } } // 血量

	//暴击
	private float CriticalChance { get { return this.stats.GetFloat(HeroStatsEnum.CriticalChance); } } // 暴击几率
	private float CriticalBonus { get { return this.stats.GetFloat(HeroStatsEnum.CriticalBonus); } } // 暴击伤害

	private float EnergyRate { get { return this.stats.GetFloat(HeroStatsEnum.EnergyRate); } }
}
