/*
 * Stands in the scene for one hero until combat registers it. On Start, an active proxy gets a
 * hero id for its team from CommandRunner, registers with CombatMgr, and deactivates its own
 * GameObject. CombatMgr can then read GetBattleHero, which joins the inspector level fields with
 * the deploy grid column and row taken from the transform. In the editor, OnDrawGizmos draws a
 * facing line, a cube colored by color rank, and one icon per star.
 */
using UnityEngine;
using net.velmevel.proto;

[System.Serializable]
public class ArmyProxyConfigure
{
	public int m_heroLevel = 1;
	public int m_heroColor = 1;
	public int m_heroStar = 1;
	public int m_defaultAbilityLevel = 1;
	public int m_activeAbilityLevel = 1;
	public int m_passiveAbility1Level = 1;
	public int m_passiveAbility2Level = 1;
	public int m_passiveAbility3Level = 1;
}

public class ArmyProxy : MonoBehaviour
{
	protected const float VISUAL_DIR_SIZE = 0.6f;
	protected const float VISUAL_POINT_SIZE = 0.5f;
	protected const float VISUAL_STAR_OFFSET = 0.3f;
	protected const float VISUAL_STAR_SEG = 0.15f;

	public string m_heroId;

	[HideInInspector]
	public int m_defaultAbilityLevel;

	public bool m_logCombat;
	public bool m_noSoldiers;
	public bool m_dummy;

	public Team m_team;

	public int HeroId { get; private set; }

	[HideInInspector]
	public ArmyProxyConfigure normal;
	[HideInInspector]
	public ArmyProxyConfigure elite;
	[HideInInspector]
	public ArmyProxyConfigure hell;
	[HideInInspector]
	public ArmyProxyConfigure raids;
	[HideInInspector]
	public CampaignDifficulty editorDifficulty;

	[HideInInspector]
	public int m_heroLevel = 1;
	[HideInInspector]
	public int m_heroColor = 1;
	[HideInInspector]
	public int m_heroStar = 1;
	[HideInInspector]
	public int m_activeAbilityLevel = 1;
	[HideInInspector]
	public int m_passiveAbility1Level = 1;
	[HideInInspector]
	public int m_passiveAbility2Level = 1;
	[HideInInspector]
	public int m_passiveAbility3Level = 1;

	void Awake()
	{
	}

	public void Register()
	{
		// An inactive proxy neither gets an id nor registers, and deactivating it afterwards means
		// Start cannot register it twice.
		if (!this.gameObject.activeSelf)
		{
			return;
		}

		HeroId = CommandRunner.Instance.CreateHeroId(m_team);
		CombatMgr.Instance.RegisterArmyProxy(this);

		this.gameObject.SetActive(false);
	}

	// Use this for initialization
	void Start()
	{
		Register();
	}

	public MemHero GetMemHero()
	{
		MemHero memHero = new MemHero();
		memHero.id = m_heroId;
		memHero.level = m_heroLevel;
		memHero.colorRank = m_heroColor;
		memHero.star = m_heroStar;

		// abilityLevels gets five entries in fixed order; the second to fifth are the active and
		// three passive ability levels.
		memHero.abilityLevels.Add(memHero.level);
		memHero.abilityLevels.Add(m_activeAbilityLevel);
		memHero.abilityLevels.Add(m_passiveAbility1Level);
		memHero.abilityLevels.Add(m_passiveAbility2Level);
		memHero.abilityLevels.Add(m_passiveAbility3Level);

		return memHero;
	}

	public BattleHero GetBattleHero()
	{
		BattleHero battleHero = new BattleHero();
		battleHero.memHero = GetMemHero();
		battleHero.heroId = HeroId;

		// Column and row come from the proxy's current transform, so moving it in the scene
		// changes where the hero deploys.
		DeployGridPosition dgp = CombatMgr.Instance.GetDeployRelativePos(m_team, this.transform.position);
		battleHero.column = dgp.x;
		battleHero.row = dgp.y;

		return battleHero;
	}

	private static bool armyHelperReady = false;
	/// <summary>
	/// Indexed by color rank minus one: rank 1 is gray, 2–3 green, 4–6 blue, 7–11 purple, 12–15
	/// orange.
	/// </summary>
	private static Color[] colorRankDisplay =
	{
		Color.gray,
		Color.green,
		Color.green,
		Color.blue,
		Color.blue,
		Color.blue,
		new Color(0.6f, 0.0f, 1.0f - .193f),
		new Color(0.6f, 0.0f, 1.0f - .193f),
		new Color(0.6f, 0.0f, 1.0f - .193f),
		new Color(0.6f, 0.0f, 1.0f - .193f),
		new Color(0.6f, 0.0f, 1.0f - .193f),
		new Color(1.0f, 0.6f, 0.0f),
		new Color(1.0f, 0.6f, 0.0f),
		new Color(1.0f, 0.6f, 0.0f),
		new Color(1.0f, 0.6f, 0.0f)
	};

	private void OnDrawGizmos()
	{
		// The static flag makes HeroMgr.Init run once per load; it is set even if Init throws, so
		// a failure is not retried on later draws.
		if (!armyHelperReady)
		{
			try
			{
				HeroMgr.Init();
			}
			catch (System.Exception)
			{
				// has to fail in this case
			}
			armyHelperReady = true;
		}

		HeroDef heroDef = HeroMgr.GetDef(m_heroId);
		if (heroDef == null)
		{
			return;
		}

		Color htmlColor;
		// Ranks outside 1..15 draw white instead of indexing out of range.
		if (m_heroColor > 0 && m_heroColor <= colorRankDisplay.Length)
		{
			htmlColor = colorRankDisplay[m_heroColor - 1];
		}
		else
		{
			htmlColor = Color.white;
		}

		Gizmos.color = htmlColor;

		Vector3 a1 = this.transform.position;
		Vector3 b1 = this.transform.position + transform.rotation * Vector3.forward * VISUAL_DIR_SIZE;
		Gizmos.DrawLine(a1, b1);

		Gizmos.DrawCube(this.transform.position, Vector3.one * VISUAL_POINT_SIZE);

		// Only archers get an extra icon, named "plus_" followed by the unit type.
		switch (heroDef.type)
		{
			case UnitType.ARCHER:
				Gizmos.DrawIcon(this.transform.position, "plus_" + heroDef.type);
				break;
		}

		// Star icons start 0.3 units diagonally off the proxy and step 0.15 units along -z per
		// star.
		Vector3 offset = this.transform.position + new Vector3(1, 0, 1) * VISUAL_STAR_OFFSET;
		for (int star = 0; star < m_heroStar; ++star)
		{
			Gizmos.DrawIcon(offset + star * Vector3.back * VISUAL_STAR_SEG, "G4");
		}
	}
}
