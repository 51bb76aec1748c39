/*
 * Reads the payload rows of the combat data into a table keyed by payload name, and turns the
 * names each row holds into objects: its FX pack, its stat mod set, its deploy locations and its
 * behaviors. Those lookups happen while the row loads, so behaviors, payload FX packs and stat
 * mods must be loaded before Init runs here. Otherwise each behavior name logs a warning and is
 * dropped, and the FX pack and mod set fall back to empty ones. Values that depend on ability
 * level keep the row's base value and grow on every call through the growth mod named in the row.
 */
using System.Collections.Generic;
using CombatPrototype;
using net.velmevel.proto;

/// <summary>
/// One row of the combat data: a payload an ability delivers - how it travels, whom it picks, how long
/// it lasts, the payload chained after it and the behaviors it applies to each target.
/// </summary>
public class AbilityDataPayload
{
	private static readonly string k_dataPath = "Combat/AbilityPayloads";

	/// <summary>
	/// Init replaces this table as a whole, so a lookup before Init finds nothing.
	/// </summary>
	private static Dictionary<string, AbilityDataPayload> s_payloads = new Dictionary<string, AbilityDataPayload>();

	/// <summary>
	/// LoadFrom appends to this list without clearing it, so each instance loads exactly one row.
	/// </summary>
	private readonly List<AbilityDataBehavior> m_behaviors = new List<AbilityDataBehavior>();

	private string m_growthModName;

	private float m_persistTime;

	private float m_targetRadius;

	private float m_targetLength;

	private float m_tickTime;

	public string Name { get; private set; }

	public AbilityPayloadType Type { get; private set; }

	public AbilityPayloadDeliveryType Delivery { get; private set; }

	public AbilityTargetShape TargetShape { get; private set; }

	public AbilityTargetType TargetType { get; private set; }

	public AbilityTargetPoint RadiusTargetPoint { get; private set; }

	public int MaxTargets { get; private set; }

	public List<AbilityDeployTargetLoc> DeployTargetLocations { get; private set; }

	public bool DestroyOnOwnerDeath { get; private set; }

	public bool SkipFirstTick { get; private set; }

	public string ChainedPayloadName { get; private set; }

	public float ProjectileLaunchAngle { get; private set; }

	public float ProjectileSpeed { get; private set; }

	public AbilityDataPayloadFXPack FXPack { get; private set; }

	public AbilityDataStatMod.ModSet StatMods { get; private set; }

	public IList<AbilityDataBehavior> Behaviors
	{
		get { return m_behaviors; }
	}

	public static void Init()
	{
		s_payloads = new Dictionary<string, AbilityDataPayload>();
		foreach (Dictionary<string, object> row in AbilityData.LoadRows(k_dataPath))
		{
			AbilityDataPayload payload = new AbilityDataPayload();
			payload.LoadFrom(row);
			// A later row with the same name replaces the earlier one. Rows with no Payload_ID all
			// land under the empty key, which GetAbilityDataPayload never returns because it
			// rejects empty names.
			s_payloads[payload.Name] = payload;
		}
	}

	/// <summary>
	/// Behaviors and deploy locations are lists of names. A persist time of -1 means the payload
	/// stays until its owner ends it.
	/// </summary>
	public void LoadFrom(Dictionary<string, object> row)
	{
		Name = AbilityData.GetString(row, "Payload_ID", string.Empty);
		// Missing cells give a payload that fires once, lands instantly and hits a single enemy,
		// with MaxTargets set to 1.
		Type = AbilityData.GetEnum(row, "Type", AbilityPayloadType.APT_FireOnce);
		Delivery = AbilityData.GetEnum(row, "Delivery", AbilityPayloadDeliveryType.APD_Instant);
		TargetShape = AbilityData.GetEnum(row, "Target_Shape", AbilityTargetShape.ATS_Single);
		TargetType = AbilityData.GetEnum(row, "Target_Type", AbilityTargetType.ATT_Enemy);
		RadiusTargetPoint = AbilityData.GetEnum(row, "Radius_Target_Point", AbilityTargetPoint.ATP_Invalid);
		MaxTargets = AbilityData.GetInt(row, "Max_Targets", 1);
		m_targetRadius = AbilityData.GetFloat(row, "Target_Radius", 0f);
		m_targetLength = AbilityData.GetFloat(row, "Target_Length", 0f);
		m_persistTime = AbilityData.GetFloat(row, "Persist_Time", 0f);
		m_tickTime = AbilityData.GetFloat(row, "Tick_Time", 0f);
		DestroyOnOwnerDeath = AbilityData.GetBool(row, "Destroy_On_Owner_Death");
		SkipFirstTick = AbilityData.GetBool(row, "Skip_First_Tick");
		ChainedPayloadName = AbilityData.GetString(row, "Chained_Payload", string.Empty);
		ProjectileLaunchAngle = AbilityData.GetFloat(row, "Projectile_Launch_Angle", 0f);
		ProjectileSpeed = AbilityData.GetFloat(row, "Projectile_Speed", 0f);
		// If payload FX packs are not loaded yet, this gives a new pack with every effect empty
		// and no buff colour.
		FXPack = AbilityDataPayloadFXPack.GetFXPack(AbilityData.GetString(row, "FX_Pack", string.Empty));
		StatMods = AbilityDataStatMod.GetModSet(AbilityData.GetString(row, "Stat_Mods", string.Empty));
		m_growthModName = AbilityData.GetString(row, "Growth_Mod", string.Empty);
		DeployTargetLocations = new List<AbilityDeployTargetLoc>();
		foreach (string loc in AbilityData.GetList(row, "Deploy_Target_Locations"))
		{
			AbilityDeployTargetLoc location;
			// A location name that does not parse is skipped without any warning, unlike the
			// GetEnum cells above.
			if (System.Enum.TryParse(loc, out location))
			{
				DeployTargetLocations.Add(location);
			}
		}
		// Behaviors keep the order of the names in the row.
		foreach (string behaviorName in AbilityData.GetList(row, "Behaviors"))
		{
			AbilityDataBehavior behavior = AbilityDataBehavior.GetAbilityDataBehavior(behaviorName);
			if (behavior != null)
			{
				m_behaviors.Add(behavior);
			}
			else
			{
				UnityEngine.Debug.LogWarning("AbilityDataPayload: unknown behavior " + behaviorName + " in payload " + Name);
			}
		}
	}

	public bool HasDamageBehavior()
	{
		// False for a payload with no behaviors.
		return m_behaviors.Exists(b => b.IsDamageType);
	}

	public float GetPersistTime(int abilityLevel)
	{
		// Example: a base of 5 with a growth mod adding 0.5 per level for AGS_PayloadPersistTime
		// gives 5 + 0.5 × (3 − 1) = 6 at level 3, and 5 at level 1 or 0.
		return AbilityDataGrowthMod.GetValue(m_growthModName, AbilityGrowthStat.AGS_PayloadPersistTime, m_persistTime, abilityLevel);
	}

	/// <summary>
	/// Seconds between the ticks of a payload that goes on hitting.
	/// </summary>
	public float GetTickTime(int abilityLevel)
	{
		return AbilityDataGrowthMod.GetValue(m_growthModName, AbilityGrowthStat.AGS_TickTime, m_tickTime, abilityLevel);
	}

	public float GetTargetRadius(int abilityLevel)
	{
		return AbilityDataGrowthMod.GetValue(m_growthModName, AbilityGrowthStat.AGS_TargetRadius, m_targetRadius, abilityLevel);
	}

	public float GetTargetLength(int abilityLevel)
	{
		return AbilityDataGrowthMod.GetValue(m_growthModName, AbilityGrowthStat.AGS_TargetLength, m_targetLength, abilityLevel);
	}

	/// <summary>
	/// Null for an unknown name.
	/// </summary>
	public static AbilityDataPayload GetAbilityDataPayload(string name)
	{
		AbilityDataPayload payload;
		if (!string.IsNullOrEmpty(name) && s_payloads.TryGetValue(name, out payload))
		{
			return payload;
		}
		return null;
	}

}
