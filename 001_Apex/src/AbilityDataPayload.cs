using System.Collections.Generic;
using CombatPrototype;
using net.velmevel.proto;

/// <summary>
/// One spreadsheet row: a payload an ability delivers - how it travels, whom it picks, how long
/// it lasts, the payload chained after it and the behaviors it applies to each target.
/// </summary>
public class AbilityDataPayload
{
	private static readonly string k_sheetName = "Spreadsheets/HLD_AbilityPayloads";

	private static Dictionary<string, AbilityDataPayload> s_payloads = new Dictionary<string, AbilityDataPayload>();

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
		Spreadsheet spreadsheet = new Spreadsheet(k_sheetName);
		foreach (string category in spreadsheet.Categories)
		{
			int rows = spreadsheet.GetNumRows(category);
			for (int row = 0; row < rows; row++)
			{
				AbilityDataPayload payload = new AbilityDataPayload();
				payload.LoadFrom(spreadsheet, category, row);
				s_payloads[payload.Name] = payload;
			}
		}
	}

	/// <summary>
	/// Behaviors and deploy locations are ';'-separated lists. A persist time of -1 means the
	/// payload stays until its owner ends it.
	/// </summary>
	public void LoadFrom(Spreadsheet ss, string tabName, int row)
	{
		Name = ss.GetValue(tabName, "Payload_ID", row, string.Empty);
		Type = ss.GetEnum(tabName, "Type", row, AbilityPayloadType.APT_FireOnce);
		Delivery = ss.GetEnum(tabName, "Delivery", row, AbilityPayloadDeliveryType.APD_Instant);
		TargetShape = ss.GetEnum(tabName, "Target_Shape", row, AbilityTargetShape.ATS_Single);
		TargetType = ss.GetEnum(tabName, "Target_Type", row, AbilityTargetType.ATT_Enemy);
		RadiusTargetPoint = ss.GetEnum(tabName, "Radius_Target_Point", row, AbilityTargetPoint.ATP_Invalid);
		MaxTargets = ss.GetInt(tabName, "Max_Targets", row, 1);
		m_targetRadius = ss.GetFloat(tabName, "Target_Radius", row, 0f);
		m_targetLength = ss.GetFloat(tabName, "Target_Length", row, 0f);
		m_persistTime = ss.GetFloat(tabName, "Persist_Time", row, 0f);
		m_tickTime = ss.GetFloat(tabName, "Tick_Time", row, 0f);
		DestroyOnOwnerDeath = ss.GetInt(tabName, "Destroy_On_Owner_Death", row, 0) != 0;
		SkipFirstTick = ss.GetInt(tabName, "Skip_First_Tick", row, 0) != 0;
		ChainedPayloadName = ss.GetValue(tabName, "Chained_Payload", row, string.Empty);
		ProjectileLaunchAngle = ss.GetFloat(tabName, "Projectile_Launch_Angle", row, 0f);
		ProjectileSpeed = ss.GetFloat(tabName, "Projectile_Speed", row, 0f);
		FXPack = AbilityDataPayloadFXPack.GetFXPack(ss.GetValue(tabName, "FX_Pack", row, string.Empty));
		StatMods = AbilityDataStatMod.GetModSet(ss.GetValue(tabName, "Stat_Mods", row, string.Empty));
		m_growthModName = ss.GetValue(tabName, "Growth_Mod", row, string.Empty);
		DeployTargetLocations = new List<AbilityDeployTargetLoc>();
		foreach (string loc in SplitList(ss.GetValue(tabName, "Deploy_Target_Locations", row, string.Empty)))
		{
			DeployTargetLocations.Add((AbilityDeployTargetLoc)System.Enum.Parse(typeof(AbilityDeployTargetLoc), loc));
		}
		foreach (string behaviorName in SplitList(ss.GetValue(tabName, "Behaviors", row, string.Empty)))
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
		return m_behaviors.Exists(b => b.IsDamageType);
	}

	public float GetPersistTime(int abilityLevel)
	{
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

	internal static IEnumerable<string> SplitList(string cell)
	{
		foreach (string part in cell.Split(';'))
		{
			string item = part.Trim();
			if (item.Length > 0)
			{
				yield return item;
			}
		}
	}
}
