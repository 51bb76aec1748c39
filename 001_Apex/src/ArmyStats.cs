/*
 * Computes an army's combat stats as a base value from HeroStatsState plus the value of a buff on
 * that stat. Buffs are kept as per-stat lists of StatModifier, and only the most recently
 * registered modifier in a list counts, so buffs on one stat replace rather than add. RegisterBuff
 * appends and UnregisterBuff removes by id. A MaxHp buff also moves CurrentHp, and a damage shield
 * is spent in place through RemoveDamageShield.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using net.velmevel.proto;

public partial class ArmyStats
{
	private HeroStatsState m_baseStats;
	private int m_baseHp;
	private int m_currentHp;

	/// <summary>
	/// Lists are created on first use and are kept after they empty, so an empty list and a missing
	/// key read the same: no modifier.
	/// </summary>
	Dictionary<AbilityBuffStat, IList<StatModifier>> m_statsModifiers = new Dictionary<AbilityBuffStat, IList<StatModifier>>();
	IList<StatModifier> m_perfectBuffList = new List<StatModifier>();
	IList<BuffInfo> m_activeBuffs = new List<BuffInfo>();

	private bool m_paused;

	public ArmyStats()
	{
		m_baseStats = null;
	}
	
	public ArmyStats(HeroStatsState baseStats)
	{
		m_baseStats = baseStats;
	}
	
	/// <summary>
	/// The setter stores only the base; the getter adds the newest MaxHp buff on each read.
	/// </summary>
	public int MaxHp
	{
		get
		{
			return m_baseHp + GetModifiedInt(AbilityBuffStat.ABU_MaxHp);
		}
		
		set
		{
			m_baseHp = value;
		}
	}

	public int CurrentHp
	{
		get
		{
			return m_currentHp;
		}
		
		set
		{
			m_currentHp = value;
		}		
	}

	/// <summary>
	/// Reads the same shield modifier as DamageShield, truncated to an int.
	/// </summary>
	public int ExtendHp
	{
		get
		{
			return GetModifiedInt(AbilityBuffStat.ABU_DamageShield);
		}
	}

	/// <summary>
	/// Each stat getter works the same way: base plus newest modifier, where int stats use the
	/// modifier's value and float stats its percent.
	/// </summary>
	public int PhysicalPower
	{
		get
		{
			return GetBaseInt(HeroStatsEnum.PhysicalPower) + GetModifiedInt(AbilityBuffStat.ABU_PhysPwr);
		}
	}

	public int PhysicalPen
	{
		get
		{
			return GetBaseInt(HeroStatsEnum.PhysicalPen) + GetModifiedInt(AbilityBuffStat.ABU_PhysPen);
		}
	}

	public int PhysicalDef
	{
		get
		{
			return GetBaseInt(HeroStatsEnum.PhysicalDef) + GetModifiedInt(AbilityBuffStat.ABU_PhysDef);
		}
	}

	public int MagicalPower
	{
		get
		{
			return GetBaseInt(HeroStatsEnum.MagicalPower) + GetModifiedInt(AbilityBuffStat.ABU_MagPwr);
		}
	}

	public int MagicalPen
	{
		get
		{
			return GetBaseInt(HeroStatsEnum.MagicalPen) + GetModifiedInt(AbilityBuffStat.ABU_MagPen);
		}
	}

	public int MagicalDef
	{
		get
		{
			return GetBaseInt(HeroStatsEnum.MagicalDef) + GetModifiedInt(AbilityBuffStat.ABU_MagDef);
		}
	}

	/// <summary>
	/// Attack range ignores buffs.
	/// </summary>
	public float AttackRange
	{
		get
		{
			return GetBaseFloat(HeroStatsEnum.AttackRange);
		}
	}

	public float EnergyGenRate
	{
		get
		{
			return GetBaseFloat(HeroStatsEnum.EnergyRate) + GetModifiedFloat(AbilityBuffStat.ABU_EnergyGenRate);
		}
	}

	public float CriticalChance
	{
		get
		{
			return GetBaseFloat(HeroStatsEnum.CriticalChance) + GetModifiedFloat(AbilityBuffStat.ABU_CriticalChance);
		}
	}

	public float CriticalBonus
	{
		get
		{
			return GetBaseFloat(HeroStatsEnum.CriticalBonus) + GetModifiedFloat(AbilityBuffStat.ABU_CriticalBonus);
		}
	}

	public float BasicAttackDamage
	{
		get
		{
			return GetBaseFloat(HeroStatsEnum.BasicAttackDamage) + GetModifiedFloat(AbilityBuffStat.ABU_BasicAttackDamage);
		}
	}

	public float BasicAttackCycleTime
	{
		get
		{
			return GetBaseFloat(HeroStatsEnum.BasicAttackCycleTime) + GetModifiedFloat(AbilityBuffStat.ABU_BasicAttackCycleTime);
		}
	}

	public float LifeSteal
	{
		get
		{
			return GetBaseFloat(HeroStatsEnum.LifeSteal) + GetModifiedFloat(AbilityBuffStat.ABU_LifeSteal);
		}
	}

	public float Speed
	{
		get
		{
			return GetBaseFloat(HeroStatsEnum.Speed) + GetModifiedFloat(AbilityBuffStat.ABU_Speed);
		}
	}

	public bool IsStunned
	{
		get
		{
			return IsModifierPresent(AbilityBuffStat.ABU_Stun);
		}
	}

	public bool IsTurtle
	{
		get
		{
			return IsModifierPresent(AbilityBuffStat.ABU_Turtle);
		}
	}

	public float DamageShield
	{
		get
		{
			return GetModifiedFloat(AbilityBuffStat.ABU_DamageShield);
		}
	}

	/// <summary>
	/// Spends the shield: a newest shield of 50 hit with 20 drops to 30; hit with 80 it stops at 0
	/// instead of going negative.
	/// </summary>
	public void RemoveDamageShield(int amount)
	{
		UpdateValue(AbilityBuffStat.ABU_DamageShield, (float)amount);
	}

	public float StandardAttackCycleTime
	{
		get
		{
			return GetBaseFloat(HeroStatsEnum.BasicAttackCycleTime);
		}
	}

	public bool Paused
	{
		get
		{
			return m_paused;
		}
		set
		{
			m_paused = value;
		}
	}

	public void Update()
	{
	}
	
	public void RegisterBuff(int id, BuffInfo info, AbilityBuffStat stat, float value, float duration)
	{
		// A second MaxHp buff is dropped while one is active; other stats accept any number of
		// buffs.
		if (!CanUpdateInfo(stat))
		{
			return;
		}

		if (!m_statsModifiers.ContainsKey(stat))
		{
			m_statsModifiers.Add(stat, new List<StatModifier>());
		}

		IList<StatModifier> list = m_statsModifiers[stat];

		// A float value keeps its fraction in percent and is truncated for value, so 12.7 gives
		// percent 12.7 and value 12.
		StatModifier modifier = new StatModifier(id, info, stat, value);
		list.Add(modifier);

		UpdateValue(modifier);
	}
	
	/// <summary>
	/// Uses up part of the newest buff of the stat, as a shield spends what it absorbed; it does not
	/// go below zero.
	/// </summary>
	private void UpdateValue(AbilityBuffStat stat, float usedUp)
	{
		IList<StatModifier> buffList = GetBuffList(stat);
		if (buffList == null || buffList.Count == 0)
		{
			return;
		}
		// Only the newest modifier is reduced, which is the one the getters read.
		StatModifier modifier = buffList[buffList.Count - 1];
		modifier.percent = Mathf.Max(modifier.percent - usedUp, 0f);
		modifier.value = (int)modifier.percent;
	}

	/// <summary>
	/// The first modifier with the id is removed from every stat's list, so one id used across
	/// several stats is cleared from each.
	/// </summary>
	public void UnregisterBuff(int id)
	{
		foreach (IList<StatModifier> list in m_statsModifiers.Values)
		{
			StatModifier modifier = System.Linq.Enumerable.FirstOrDefault(list, m => m.id == id);
			if (modifier != null)
			{
				list.Remove(modifier);
				RemoveUpdateValue(modifier);
			}
		}
	}

	#region Value Getters

	/// <summary>
	/// Without base stats every base reads as zero, leaving only buff values.
	/// </summary>
	private int GetBaseInt(HeroStatsEnum stat)
	{
		if (m_baseStats == null)
		{
			return 0;
		}
		return m_baseStats.GetInt(stat);
	}
	
	private float GetBaseFloat(HeroStatsEnum stat)
	{
		if (m_baseStats == null)
		{
			return 0.0f;
		}
		return m_baseStats.GetFloat(stat);
	}


	private bool IsModifierPresent(AbilityBuffStat stat)
	{
		IList<StatModifier> buffList = GetBuffList(stat);
		if (buffList != null)
		{
			if (buffList.Count > 0)
			{
				return true;
			}
		}
		return false;
	}

	private IList<StatModifier> GetBuffList(AbilityBuffStat stat)
	{
		if (m_statsModifiers.ContainsKey(stat))
		{
			return m_statsModifiers[stat];
		}

		return null;
	}

	private bool CanUpdateInfo(AbilityBuffStat stat)
	{
		if (stat == AbilityBuffStat.ABU_MaxHp)
		{
			if (m_statsModifiers.ContainsKey(AbilityBuffStat.ABU_MaxHp))
			{
				if (m_statsModifiers[AbilityBuffStat.ABU_MaxHp].Count > 0)
				{
					return false;
				}
			}
		}
		return true;
	}

	/// <summary>
	/// Grants the buff's hit points at once: with base 1000, current 900 and a +200 buff, MaxHp
	/// becomes 1200 and CurrentHp 1100, clamped to between 0 and MaxHp.
	/// </summary>
	private void UpdateValue(StatModifier modifier)
	{
		if (modifier.stat == AbilityBuffStat.ABU_MaxHp)
		{
			CurrentHp += modifier.value;
			CurrentHp = Mathf.Clamp(CurrentHp, 0, MaxHp);
		}
	}

	/// <summary>
	/// Runs after the modifier is gone, so MaxHp is already lower: current 1100 with MaxHp back at
	/// 1000 is cut to 1000. Lower HP stays as it is.
	/// </summary>
	private void RemoveUpdateValue(StatModifier modifier)
	{
		if (modifier.stat == AbilityBuffStat.ABU_MaxHp)
		{
			if (CurrentHp > MaxHp)
			{
				CurrentHp = MaxHp;
			}
		}
	}

	#endregion

	/// <summary>
	/// The last list entry is the latest registered buff, and earlier ones are ignored until it is
	/// removed.
	/// </summary>
	private int GetModifiedInt(AbilityBuffStat stat)
	{
		IList<StatModifier> buffList = GetBuffList(stat);
		if (buffList == null || buffList.Count == 0)
		{
			return 0;
		}
		return buffList[buffList.Count - 1].value;
	}

	private float GetModifiedFloat(AbilityBuffStat stat)
	{
		IList<StatModifier> buffList = GetBuffList(stat);
		if (buffList == null || buffList.Count == 0)
		{
			return 0.0f;
		}
		return buffList[buffList.Count - 1].percent;
	}

	/// <summary>
	/// Equality and the hash both use attacker, ability name and behavior name; m_isStackable is
	/// not part of either.
	/// </summary>
	public class BuffInfo : System.IEquatable<BuffInfo>
	{
		public int m_attackerId;
		public string m_abilityName;
		public string m_behaviorName;
		public bool m_isStackable;
		
		public BuffInfo(int attackerId, string abilityName, string behaviorName, bool isStackable)
		{
			m_attackerId = attackerId;
			m_abilityName = abilityName;
			m_behaviorName = behaviorName;
			m_isStackable = isStackable;
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			BuffInfo bi = obj as BuffInfo;
			if ((object)bi == null)
			{
				return false;
			}
			
			return Equals(bi);
		}
		
		public bool Equals(BuffInfo obj)
		{
			return (m_attackerId.Equals(obj.m_attackerId) && m_abilityName.Equals(obj.m_abilityName) && m_behaviorName.Equals(obj.m_behaviorName));
		}

		public override int GetHashCode()
		{
			return m_attackerId.GetHashCode() ^ m_abilityName.GetHashCode() ^ m_behaviorName.GetHashCode();
		}
	}

	/// <summary>
	/// Keeps each buff amount as a float percent and as an int value, so the int and float getters
	/// can each read one without converting.
	/// </summary>
	private sealed class StatModifier
	{
		public int id;
		public BuffInfo info;
		public AbilityBuffStat stat;
		public int value;
		public float percent;
		
		public StatModifier(int inId, BuffInfo inInfo, AbilityBuffStat inStat, float inPercent)
		{
			percent = inPercent;
			value = (int)inPercent;
			Init(inId, inInfo, inStat);
		}
		
		public StatModifier(int inId, BuffInfo inInfo, AbilityBuffStat inStat, int inValue)
		{
			value = inValue;
			percent = inValue;
			Init(inId, inInfo, inStat);
		}
		
		private void Init(int inId, BuffInfo inInfo, AbilityBuffStat inStat)
		{
			id = inId;
			info = inInfo;
			stat = inStat;
		}
	}
}
