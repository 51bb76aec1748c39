using System.Collections.Generic;
using net.velmevel.proto;

/// <summary>
/// One spreadsheet row: an ability - how it is used (basic attack, active, passive, placeable),
/// its cost and cooldown, the payloads it fires, its look and its texts.
/// </summary>
public class AbilityData
{
	private static readonly string k_sheetName = "Spreadsheets/HLD_Abilities";

	private static Dictionary<string, AbilityData> s_abilities = new Dictionary<string, AbilityData>();

	public string Name { get; private set; }

	public string DisplayName { get; private set; }

	public string Description { get; private set; }

	public string Detail { get; private set; }

	public string Icon { get; private set; }

	public string Stats1 { get; private set; }

	public string Stats2 { get; private set; }

	public string Stats3 { get; private set; }

	public AbilityBehaviorType BehaviorType { get; private set; }

	public bool RequiresTarget { get; private set; }

	public float Cooldown { get; private set; }

	public int EnergyCost { get; private set; }

	public float HealthCostPercent { get; private set; }

	public string TacticPoint { get; private set; }

	public AbilityDataFXPack FXPack { get; private set; }

	public List<AbilityDataPayload> Payloads { get; private set; }

	/// <summary>
	/// Only abilities whose look gives a presentation time stop the battle for a presentation.
	/// </summary>
	public bool HasPresentation
	{
		get { return FXPack.PresentationTime > 0f; }
	}

	public static void Init()
	{
		s_abilities = new Dictionary<string, AbilityData>();
		Spreadsheet spreadsheet = new Spreadsheet(k_sheetName);
		foreach (string category in spreadsheet.Categories)
		{
			int rows = spreadsheet.GetNumRows(category);
			for (int row = 0; row < rows; row++)
			{
				AbilityData ability = new AbilityData();
				ability.LoadFrom(spreadsheet, category, row);
				s_abilities[ability.Name] = ability;
			}
		}
	}

	/// <summary>
	/// Payloads are a ';'-separated list of payload names, fired in that order.
	/// </summary>
	public void LoadFrom(Spreadsheet ss, string tabName, int row)
	{
		Name = ss.GetValue(tabName, "Ability_ID", row, string.Empty);
		DisplayName = ss.GetValue(tabName, "Display_Name", row, string.Empty);
		Description = ss.GetValue(tabName, "Description", row, string.Empty);
		Detail = ss.GetValue(tabName, "Detail", row, string.Empty);
		Icon = ss.GetValue(tabName, "Icon", row, string.Empty);
		Stats1 = ss.GetValue(tabName, "Stats_1", row, string.Empty);
		Stats2 = ss.GetValue(tabName, "Stats_2", row, string.Empty);
		Stats3 = ss.GetValue(tabName, "Stats_3", row, string.Empty);
		BehaviorType = ss.GetEnum(tabName, "Behavior_Type", row, AbilityBehaviorType.ABT_Invalid);
		RequiresTarget = ss.GetInt(tabName, "Requires_Target", row, 0) != 0;
		Cooldown = ss.GetFloat(tabName, "Cooldown", row, 0f);
		EnergyCost = ss.GetInt(tabName, "Energy_Cost", row, 0);
		HealthCostPercent = ss.GetFloat(tabName, "Health_Cost_Percent", row, 0f);
		TacticPoint = ss.GetValue(tabName, "Tactic_Point", row, string.Empty);
		FXPack = AbilityDataFXPack.GetFXPack(ss.GetValue(tabName, "FX_Pack", row, string.Empty));
		Payloads = new List<AbilityDataPayload>();
		foreach (string payloadName in AbilityDataPayload.SplitList(ss.GetValue(tabName, "Payloads", row, string.Empty)))
		{
			AbilityDataPayload payload = AbilityDataPayload.GetAbilityDataPayload(payloadName);
			if (payload != null)
			{
				Payloads.Add(payload);
			}
			else
			{
				UnityEngine.Debug.LogWarning("AbilityData: unknown payload " + payloadName + " in ability " + Name);
			}
		}
	}

	/// <summary>
	/// The melee and ranged behaviors are an army's basic attack; every other type is a skill.
	/// </summary>
	public bool IsBasicAttack()
	{
		return BehaviorType == AbilityBehaviorType.ABT_Melee || BehaviorType == AbilityBehaviorType.ABT_Ranged;
	}

	/// <summary>
	/// Null for an unknown name.
	/// </summary>
	public static AbilityData GetAbilityData(string name)
	{
		AbilityData ability;
		if (!string.IsNullOrEmpty(name) && s_abilities.TryGetValue(name, out ability))
		{
			return ability;
		}
		return null;
	}
}
