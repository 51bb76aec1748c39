using System.Collections.Generic;
using CombatPrototype;
using net.velmevel.proto;

/// <summary>
/// One row of the combat data: what a payload does to each target - damage or heal of a type, or a buff
/// of a stat with its trigger, duration and proc payload. Values grow with the ability level
/// through the named growth mod and with the caster's stats through the named stat mods.
/// </summary>
public class AbilityDataBehavior
{
	private static readonly string k_dataPath = "Combat/AbilityBehaviors";

	private static Dictionary<string, AbilityDataBehavior> s_behaviors = new Dictionary<string, AbilityDataBehavior>();

	private string m_growthModName;

	private string m_procPayloadName;

	private float m_addValue;

	private float m_buffPercentAddValue;

	private float m_buffDuration;

	public string Name { get; private set; }

	public AbilityPayloadBehaviorType Type { get; private set; }

	public AbilityDamageType DamageType { get; private set; }

	public bool AllowCrit { get; private set; }

	public AbilityBuffStat BuffStat { get; private set; }

	public AbilityBuffTriggerType BuffTrigger { get; private set; }

	public float BuffTriggerParam { get; private set; }

	public AbilityBuffTriggerAction BuffTriggerAction { get; private set; }

	public string BuffFxName { get; private set; }

	public AbilityPayloadAction PayloadAction { get; private set; }

	public AbilityBuffTriggerType ProcTrigger { get; private set; }

	public float ProcTriggerParam { get; private set; }

	public bool ProcRetriggerable { get; private set; }

	public AbilityDataStatMod.ModSet StatMods { get; private set; }

	/// <summary>
	/// The payload a proc fires, read by name when first asked, since payloads load after
	/// behaviors; null when the behavior has none.
	/// </summary>
	public AbilityDataPayload ProcPayload
	{
		get { return string.IsNullOrEmpty(m_procPayloadName) ? null : AbilityDataPayload.GetAbilityDataPayload(m_procPayloadName); }
	}

	public bool IsBuffType
	{
		get { return Type == AbilityPayloadBehaviorType.APBT_Buff || Type == AbilityPayloadBehaviorType.APBT_DeBuff; }
	}

	public bool IsDamageType
	{
		get { return Type == AbilityPayloadBehaviorType.APBT_Damage; }
	}

	public static void Init()
	{
		s_behaviors = new Dictionary<string, AbilityDataBehavior>();
		foreach (Dictionary<string, object> row in AbilityData.LoadRows(k_dataPath))
		{
			AbilityDataBehavior behavior = new AbilityDataBehavior();
			behavior.LoadFrom(row);
			s_behaviors[behavior.Name] = behavior;
		}
	}

	/// <summary>
	/// A buff duration of -1 means the buff lasts until something removes it.
	/// </summary>
	public void LoadFrom(Dictionary<string, object> row)
	{
		Name = AbilityData.GetString(row, "Behavior_ID", string.Empty);
		Type = AbilityData.GetEnum(row, "Type", AbilityPayloadBehaviorType.APBT_Invalid);
		DamageType = AbilityData.GetEnum(row, "Damage_Type", AbilityDamageType.ADT_Invalid);
		AllowCrit = AbilityData.GetBool(row, "Allow_Crit");
		m_addValue = AbilityData.GetFloat(row, "Add_Value", 0f);
		BuffStat = AbilityData.GetEnum(row, "Buff_Stat", AbilityBuffStat.ABU_Invalid);
		m_buffPercentAddValue = AbilityData.GetFloat(row, "Buff_Percent_Add_Value", 0f);
		m_buffDuration = AbilityData.GetFloat(row, "Buff_Duration", -1f);
		BuffTrigger = AbilityData.GetEnum(row, "Buff_Trigger", AbilityBuffTriggerType.ABTT_None);
		BuffTriggerParam = AbilityData.GetFloat(row, "Buff_Trigger_Param", 0f);
		BuffTriggerAction = AbilityData.GetEnum(row, "Buff_Trigger_Action", AbilityBuffTriggerAction.ABTA_Invalid);
		BuffFxName = AbilityData.GetString(row, "Buff_FX", string.Empty);
		PayloadAction = AbilityData.GetEnum(row, "Payload_Action", AbilityPayloadAction.ABPA_Invalid);
		m_procPayloadName = AbilityData.GetString(row, "Proc_Payload", string.Empty);
		ProcTrigger = AbilityData.GetEnum(row, "Proc_Trigger", AbilityBuffTriggerType.ABTT_None);
		ProcTriggerParam = AbilityData.GetFloat(row, "Proc_Trigger_Param", 0f);
		ProcRetriggerable = AbilityData.GetBool(row, "Proc_Retriggerable");
		m_growthModName = AbilityData.GetString(row, "Growth_Mod", string.Empty);
		StatMods = AbilityDataStatMod.GetModSet(AbilityData.GetString(row, "Stat_Mods", string.Empty));
	}

	public float GetAddValue(int abilityLevel)
	{
		return AbilityDataGrowthMod.GetValue(m_growthModName, AbilityGrowthStat.AGS_AddValue, m_addValue, abilityLevel);
	}

	public float GetBuffPercentAddValue(int abilityLevel)
	{
		return AbilityDataGrowthMod.GetValue(m_growthModName, AbilityGrowthStat.AGS_BuffPercentAddValue, m_buffPercentAddValue, abilityLevel);
	}

	public float GetBuffDuration(int abilityLevel)
	{
		return AbilityDataGrowthMod.GetValue(m_growthModName, AbilityGrowthStat.AGS_BuffDuration, m_buffDuration, abilityLevel);
	}

	/// <summary>
	/// Null for an unknown name.
	/// </summary>
	public static AbilityDataBehavior GetAbilityDataBehavior(string name)
	{
		AbilityDataBehavior behavior;
		if (!string.IsNullOrEmpty(name) && s_behaviors.TryGetValue(name, out behavior))
		{
			return behavior;
		}
		return null;
	}
}
