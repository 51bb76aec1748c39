using System;
using System.Collections.Generic;
using System.Globalization;
using net.velmevel.proto;
using UnityEngine;

/// <summary>
/// One row of the combat data: an ability - how it is used (basic attack, active, passive, placeable),
/// its cost and cooldown, the payloads it fires, its look and its texts.
/// </summary>
public class AbilityData
{
	private static readonly string k_dataPath = "Combat/Abilities";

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
		foreach (Dictionary<string, object> row in LoadRows(k_dataPath))
		{
			AbilityData ability = new AbilityData();
			ability.LoadFrom(row);
			s_abilities[ability.Name] = ability;
		}
	}

	/// <summary>
	/// Payloads are a list of payload names, fired in that order.
	/// </summary>
	public void LoadFrom(Dictionary<string, object> row)
	{
		Name = GetString(row, "Ability_ID", string.Empty);
		DisplayName = GetString(row, "Display_Name", string.Empty);
		Description = GetString(row, "Description", string.Empty);
		Detail = GetString(row, "Detail", string.Empty);
		Icon = GetString(row, "Icon", string.Empty);
		Stats1 = GetString(row, "Stats_1", string.Empty);
		Stats2 = GetString(row, "Stats_2", string.Empty);
		Stats3 = GetString(row, "Stats_3", string.Empty);
		BehaviorType = GetEnum(row, "Behavior_Type", AbilityBehaviorType.ABT_Invalid);
		RequiresTarget = GetBool(row, "Requires_Target");
		Cooldown = GetFloat(row, "Cooldown", 0f);
		EnergyCost = GetInt(row, "Energy_Cost", 0);
		HealthCostPercent = GetFloat(row, "Health_Cost_Percent", 0f);
		TacticPoint = GetString(row, "Tactic_Point", string.Empty);
		FXPack = AbilityDataFXPack.GetFXPack(GetString(row, "FX_Pack", string.Empty));
		Payloads = new List<AbilityDataPayload>();
		foreach (string payloadName in GetList(row, "Payloads"))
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

	/// <summary>
	/// The rows of a combat data file: a text asset under Resources holding a JSON list with one
	/// object per row. A missing or unreadable file gives no rows and logs an error.
	/// </summary>
	internal static List<Dictionary<string, object>> LoadRows(string path)
	{
		List<Dictionary<string, object>> rows = new List<Dictionary<string, object>>();
		TextAsset asset = Resources.Load(path, typeof(TextAsset)) as TextAsset;
		if (asset == null)
		{
			Debug.LogError("Combat data not found: " + path);
			return rows;
		}
		List<object> list = null;
		try
		{
			list = HSMiniJSON.Json.Deserialize(asset.text) as List<object>;
		}
		catch (FormatException e)
		{
			Debug.LogError("Combat data " + path + " is not JSON: " + e.Message);
		}
		// Everything is copied out, so the asset is let go at once.
		Resources.UnloadAsset(asset);
		if (list != null)
		{
			foreach (object item in list)
			{
				Dictionary<string, object> row = item as Dictionary<string, object>;
				if (row != null)
				{
					rows.Add(row);
				}
			}
		}
		return rows;
	}

	internal static string GetString(Dictionary<string, object> row, string key, string defaultVal)
	{
		object value;
		return row.TryGetValue(key, out value) && value != null ? Convert.ToString(value, CultureInfo.InvariantCulture) : defaultVal;
	}

	internal static float GetFloat(Dictionary<string, object> row, string key, float defaultVal)
	{
		object value;
		return row.TryGetValue(key, out value) && (value is long || value is double) ? Convert.ToSingle(value, CultureInfo.InvariantCulture) : defaultVal;
	}

	internal static int GetInt(Dictionary<string, object> row, string key, int defaultVal)
	{
		object value;
		return row.TryGetValue(key, out value) && (value is long || value is double) ? Convert.ToInt32(value, CultureInfo.InvariantCulture) : defaultVal;
	}

	internal static bool GetBool(Dictionary<string, object> row, string key)
	{
		object value;
		return row.TryGetValue(key, out value) && value is bool && (bool)value;
	}

	/// <summary>
	/// A name that is no member of the enum logs a warning and gives the default.
	/// </summary>
	internal static T GetEnum<T>(Dictionary<string, object> row, string key, T defaultVal) where T : struct
	{
		string name = GetString(row, key, string.Empty);
		T parsed;
		if (name.Length == 0)
		{
			return defaultVal;
		}
		if (Enum.TryParse(name, out parsed) && Enum.IsDefined(typeof(T), parsed))
		{
			return parsed;
		}
		Debug.LogWarning("Combat data: " + name + " is no " + typeof(T).Name + " (" + key + ")");
		return defaultVal;
	}

	internal static List<string> GetList(Dictionary<string, object> row, string key)
	{
		List<string> items = new List<string>();
		object value;
		List<object> list = row.TryGetValue(key, out value) ? value as List<object> : null;
		if (list != null)
		{
			foreach (object item in list)
			{
				items.Add(Convert.ToString(item, CultureInfo.InvariantCulture));
			}
		}
		return items;
	}
}
