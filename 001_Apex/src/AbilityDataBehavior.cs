using System.Collections.Generic;
using CombatPrototype;
using net.velmevel.proto;

/// <summary>
/// One spreadsheet row: what a payload does to each target - damage or heal of a type, or a buff
/// of a stat with its trigger, duration and proc payload. Values grow with the ability level
/// through the named growth mod and with the caster's stats through the named stat mods.
/// </summary>
public class AbilityDataBehavior
{
	private static readonly string k_sheetName = "Spreadsheets/HLD_AbilityBehaviors";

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
		Spreadsheet spreadsheet = new Spreadsheet(k_sheetName);
		foreach (string category in spreadsheet.Categories)
		{
			int rows = spreadsheet.GetNumRows(category);
			for (int row = 0; row < rows; row++)
			{
				AbilityDataBehavior behavior = new AbilityDataBehavior();
				behavior.LoadFrom(spreadsheet, category, row);
				s_behaviors[behavior.Name] = behavior;
			}
		}
	}

	/// <summary>
	/// A buff duration of -1 means the buff lasts until something removes it.
	/// </summary>
	public void LoadFrom(Spreadsheet ss, string tabName, int row)
	{
		Name = ss.GetValue(tabName, "Behavior_ID", row, string.Empty);
		Type = ss.GetEnum(tabName, "Type", row, AbilityPayloadBehaviorType.APBT_Invalid);
		DamageType = ss.GetEnum(tabName, "Damage_Type", row, AbilityDamageType.ADT_Invalid);
		AllowCrit = ss.GetInt(tabName, "Allow_Crit", row, 0) != 0;
		m_addValue = ss.GetFloat(tabName, "Add_Value", row, 0f);
		BuffStat = ss.GetEnum(tabName, "Buff_Stat", row, AbilityBuffStat.ABU_Invalid);
		m_buffPercentAddValue = ss.GetFloat(tabName, "Buff_Percent_Add_Value", row, 0f);
		m_buffDuration = ss.GetFloat(tabName, "Buff_Duration", row, -1f);
		BuffTrigger = ss.GetEnum(tabName, "Buff_Trigger", row, AbilityBuffTriggerType.ABTT_None);
		BuffTriggerParam = ss.GetFloat(tabName, "Buff_Trigger_Param", row, 0f);
		BuffTriggerAction = ss.GetEnum(tabName, "Buff_Trigger_Action", row, AbilityBuffTriggerAction.ABTA_Invalid);
		BuffFxName = ss.GetValue(tabName, "Buff_FX", row, string.Empty);
		PayloadAction = ss.GetEnum(tabName, "Payload_Action", row, AbilityPayloadAction.ABPA_Invalid);
		m_procPayloadName = ss.GetValue(tabName, "Proc_Payload", row, string.Empty);
		ProcTrigger = ss.GetEnum(tabName, "Proc_Trigger", row, AbilityBuffTriggerType.ABTT_None);
		ProcTriggerParam = ss.GetFloat(tabName, "Proc_Trigger_Param", row, 0f);
		ProcRetriggerable = ss.GetInt(tabName, "Proc_Retriggerable", row, 0) != 0;
		m_growthModName = ss.GetValue(tabName, "Growth_Mod", row, string.Empty);
		StatMods = AbilityDataStatMod.GetModSet(ss.GetValue(tabName, "Stat_Mods", row, string.Empty));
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
