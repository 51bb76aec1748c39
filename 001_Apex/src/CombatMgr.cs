using System;
using System.Collections.Generic;
using BehaviorDesigner.Runtime;
using net.velmevel.proto;
using UnityEngine;

/// <summary>
/// Runs a battle. It creates the armies (from the server's battle, an encounter or proxies placed
/// in a scene), holds them on the deploy grids until the player is done, starts combat, keeps each
/// side's energy, turns what the armies' AIs ask for into combat commands, and ends the battle
/// when one side has no army left alive. It also feeds the combat screens and replays.
/// </summary>
public class CombatMgr : MonoBehaviour, ICombatInfoProvider, ICombatReportStatsInfoProvider, ICombatReplayInfoProvider
{
	/// <summary>
	/// How far beyond its range an army may stand and still count as in range after a move.
	/// </summary>
	public const float k_moveRangeTolerance = 0.5f;

	/// <summary>
	/// The extra reach allowed before an active ability gives up on its target.
	/// </summary>
	public const float k_activeRangeTolerance = 1.0f;

	/// <summary>
	/// Distances this close count as equal.
	/// </summary>
	private const float k_rangeEpsilon = 0.25f;

	private const float k_maxEnergy = 50f;

	private const float k_deployCellSize = 4f;

	private const float k_deployFrontDistance = 8f;

	private const float k_marchEdgeDistance = 40f;

	private const int k_smallArmySize = 4;

	private const int k_largeArmySize = 9;

	private const string k_prefabPath = "Game/CombatMgr";

	private static CombatMgr s_instance = null;

	private static GameObject s_root = null;

	/// <summary>
	/// The behaviour tree every army's AI runs.
	/// </summary>
	public ExternalBehaviorTree armyBehavior;

	/// <summary>
	/// The defense team as it stood before the player began editing it.
	/// </summary>
	public List<string> m_preDefenderEditTeam;

	private readonly Dictionary<Team, float> m_energy = new Dictionary<Team, float>();

	private readonly Dictionary<int, KeyValuePair<Team, int>> m_energyReservations = new Dictionary<int, KeyValuePair<Team, int>>();

	private readonly List<ArmyProxy> m_proxies = new List<ArmyProxy>();

	private int m_nextEnergyTag = 1;

	private int m_nextArmyId = 1;

	private bool m_inCombat;

	private long m_battleId;

	private Team m_deployTeam;

	private MsgCombatReplayRsp m_replay;

	private UIReplayInfo m_replayInfo;

	private string m_scene;

	private string m_opponentUserId;

	private int m_levelBefore;

	private EnemyBot m_enemyBot;

	private EnemyBot m_autoBot;

	private bool m_autoBattle;

	#region events

	public event Action<float, float> onEnergyChanged;

	public event Action onCombatReady;

	public event Action onCombatFinish;

	public event Action onGlobalCooldownReset;

	public event Action<int> onAbortAbility;

	public event Action<int, UICombatArmyStatus> onArmyStatusChange;

	public event Action<float, float> onRolProgressUpdate;

	public event Action<int, int> onAbilityHit;

	#endregion

	public static CombatMgr Instance
	{
		get
		{
			if (s_instance == null)
			{
				GameObject prefab = Resources.Load(k_prefabPath, typeof(GameObject)) as GameObject;
				GameObject go = prefab != null ? Instantiate(prefab) as GameObject : new GameObject("CombatMgr");
				s_instance = go.GetComponent<CombatMgr>();
				if (s_instance == null)
				{
					s_instance = go.AddComponent<CombatMgr>();
				}
				DontDestroyOnLoad(go);
			}
			return s_instance;
		}
	}

	/// <summary>
	/// The parent of the objects a battle makes, so they go away with it.
	/// </summary>
	public static Transform Root
	{
		get
		{
			if (s_root == null)
			{
				s_root = new GameObject("CombatRoot");
			}
			return s_root.transform;
		}
	}

	public static void DestroyRoot()
	{
		if (s_root != null)
		{
			Destroy(s_root);
			s_root = null;
		}
	}

	/// <summary>
	/// Compares on the ground plane; heights do not count.
	/// </summary>
	public static bool IsWithinRange(Vector3 from, Vector3 to, float range)
	{
		Vector3 offset = to - from;
		offset.y = 0f;
		float reach = range + k_rangeEpsilon;
		return offset.sqrMagnitude <= reach * reach;
	}

	void OnDestroy()
	{
		if (s_instance == this)
		{
			s_instance = null;
		}
	}

	#region battle state

	public BattleMode CurrentBattleMode { get; private set; }

	public string CampaignBattleId { get; private set; }

	public string RealmId { get; private set; }

	public ShootingTower PreEditTower { get; set; }

	public CameraInfo CameraSettings { get; private set; }

	public bool IsInDeploy { get; private set; }

	public bool IsTestBattle { get; private set; }

	public bool DebugReplayMode { get; set; }

	/// <summary>
	/// The game mode the battle is fought in.
	/// </summary>
	public GameMode GetCombatMode()
	{
		if (isReplay)
		{
			return GameMode.GAMEMODE_REPLAY;
		}
		switch (CurrentBattleMode)
		{
		case BattleMode.BATTLE_MODE_CAMPAIGN:
			return GameMode.GAMEMODE_CAMPAIGN;
		case BattleMode.BATTLE_MODE_CRUSADER:
			return GameMode.GAMEMODE_CRUSADER;
		default:
			return GameMode.GAMEMODE_BATTLE;
		}
	}

	public void Init()
	{
		CameraSettings = new CameraInfo();
		if (m_enemyBot == null)
		{
			m_enemyBot = AddBot(Team.TEAM_ENEMY);
			m_autoBot = AddBot(Team.TEAM_FRIEND);
		}
		ResetBattle();
	}

	/// <summary>
	/// A bot fires its side's hero abilities; it reads the battle through this manager.
	/// </summary>
	private EnemyBot AddBot(Team team)
	{
		EnemyBot bot = gameObject.AddComponent<EnemyBot>();
		bot.SetTeam(team);
		return bot;
	}

	/// <summary>
	/// Clears everything a battle leaves: armies, payloads, buffs, commands, energy and the clock.
	/// </summary>
	private void ResetBattle()
	{
		CombatObjMgr.Instance.Clear();
		AbilityManager.Instance.Reset();
		BuffManager.Instance.Reset();
		CommandRunner.Instance.Reset();
		CombatTimebase.Instance.Reset();
		m_energy.Clear();
		m_energyReservations.Clear();
		m_proxies.Clear();
		m_nextArmyId = 1;
		m_inCombat = false;
		IsInDeploy = false;
		m_replay = null;
		RealmId = null;
	}

	#endregion

	#region armies

	/// <summary>
	/// Makes an army of the hero at the position, on its side's deploy grid, with the battle's
	/// behaviour tree. An army id of 0 takes the hero id, and a hero id of 0 the next free id.
	/// </summary>
	public Army CreateArmy(int armyId, Hero hero, Vector3 position, Quaternion rotation, Team team, bool logCombat, bool isPlayer, int heroId)
	{
		if (armyId == 0)
		{
			armyId = heroId != 0 ? heroId : m_nextArmyId;
		}
		m_nextArmyId = Mathf.Max(m_nextArmyId, armyId + 1);

		GameObject go = new GameObject("Army_" + armyId);
		go.transform.parent = Root;
		go.transform.position = position;
		go.transform.rotation = rotation;
		Army army = go.AddComponent<Army>();
		army.Init(armyId, hero, team, logCombat, isPlayer, LoadCommanderModel(hero), armyBehavior);
		army.PlaceOnGrid(GetDeployRelativePos(team, position), team == m_deployTeam && IsInDeploy);
		DeployAreaArmy area = GetDeployArea(team);
		if (area != null)
		{
			area.Occupy(army, army.OccupyOrigin);
			if (army.DeployAbility != null)
			{
				army.DeployAbility.MoveTo(area, army.OccupyOrigin);
			}
		}
		CombatObjMgr.Instance.Add(army);
		return army;
	}

	/// <summary>
	/// An army of the encounter's unit, at the encounter's row and column of its side's grid and
	/// facing the way its side marches.
	/// </summary>
	public Army CreateArmyFromEncounter(EncounterInfo info, int heroId, Team team, bool isPlayer, bool logCombat)
	{
		Hero hero = new Hero(info.ToMemHero());
		Vector3 position = GetDeployPosFor(team, info.Row, info.Column);
		Quaternion rotation = Quaternion.LookRotation(GetMarchDirection(team));
		return CreateArmy(0, hero, position, rotation, team, logCombat, isPlayer, heroId);
	}

	/// <summary>
	/// Armies placed in a scene as proxies join the battle when it begins.
	/// </summary>
	public void RegisterArmyProxy(ArmyProxy proxy)
	{
		m_proxies.Add(proxy);
	}

	private GameObject LoadCommanderModel(Hero hero)
	{
		string model = hero.Def.GetModel(hero.info.star);
		return string.IsNullOrEmpty(model) ? null : CharacterDef.Load(model, CharacterDef.LoadType.Combat);
	}

	private Army CreateArmyFromBattleHero(BattleHero battleHero, Team team, bool isPlayer)
	{
		Vector3 position = GetDeployPosFor(team, battleHero.row, battleHero.column);
		return CreateArmy(battleHero.heroId, new Hero(battleHero.memHero), position, Quaternion.LookRotation(GetMarchDirection(team)), team, false, isPlayer, battleHero.heroId);
	}

	public IList<Army> GetAllFriends(Team team)
	{
		return FindArmies(a => a.Team == team && a.IsAlive);
	}

	public IList<Army> GetAllEnemies(Team team)
	{
		return FindArmies(a => a.Team != team && a.IsAlive);
	}

	/// <summary>
	/// Armies the exclusion function returns true for are left out.
	/// </summary>
	public IList<Army> GetAllFriendsEx(Team team, AbilityPayloadTargeterNearest.ExclusionFunction exclude)
	{
		return FindArmies(a => a.Team == team && a.IsAlive && !exclude(a));
	}

	public IList<Army> GetAllEnemiesEx(Team team, AbilityPayloadTargeterNearest.ExclusionFunction exclude)
	{
		return FindArmies(a => a.Team != team && a.IsAlive && !exclude(a));
	}

	private IList<Army> FindArmies(Predicate<Army> match)
	{
		List<Army> armies = new List<Army>();
		foreach (Army army in CombatObjMgr.Instance.GetAllArmies())
		{
			if (match(army))
			{
				armies.Add(army);
			}
		}
		return armies;
	}

	public bool HasEnemies(Team team)
	{
		return GetAllEnemies(team).Count > 0;
	}

	/// <summary>
	/// The sound layer for an army of this many troops.
	/// </summary>
	public string GetArmySoundSize(int troopCount)
	{
		if (troopCount <= 0)
		{
			return string.Empty;
		}
		if (troopCount < k_smallArmySize)
		{
			return "small";
		}
		return troopCount < k_largeArmySize ? "medium" : "large";
	}

	#endregion

	#region deploy grid

	private DeployAreaArmy GetDeployArea(Team team)
	{
		DeployMgr deployMgr = DeployMgr.Instance;
		if (deployMgr == null)
		{
			return null;
		}
		return team == Team.TEAM_FRIEND ? deployMgr.AttackDeployArea : deployMgr.DefendDeployArea;
	}

	/// <summary>
	/// The player's side marches along the attack grid's rows, the other side the opposite way.
	/// Without a grid the player marches along +z.
	/// </summary>
	public Vector3 GetMarchDirection(Team team)
	{
		DeployAreaArmy area = GetDeployArea(Team.TEAM_FRIEND);
		Vector3 direction = area != null ? area.MarchDirection : Vector3.forward;
		return team == Team.TEAM_FRIEND ? direction : -direction;
	}

	/// <summary>
	/// The edge behind the player's side that retreating armies make for.
	/// </summary>
	public Vector3 GetMarchEdge()
	{
		return -GetMarchDirection(Team.TEAM_FRIEND) * k_marchEdgeDistance;
	}

	/// <summary>
	/// The centre of the side's grid cell. Without a grid the two sides face each other across the
	/// origin, row 0 in front.
	/// </summary>
	public Vector3 GetDeployPosFor(Team team, int row, int column)
	{
		DeployAreaArmy area = GetDeployArea(team);
		if (area != null)
		{
			return area.GridToWorld(new DeployGridPosition(column, row));
		}
		Vector3 march = GetMarchDirection(team);
		Vector3 side = Vector3.Cross(Vector3.up, march);
		return -march * (k_deployFrontDistance + row * k_deployCellSize) + side * ((column - 1) * k_deployCellSize);
	}

	/// <summary>
	/// The grid cell nearest the world position, on the side's grid.
	/// </summary>
	public DeployGridPosition GetDeployRelativePos(Team team, Vector3 position)
	{
		DeployAreaArmy area = GetDeployArea(team);
		DeployGridPosition pos;
		if (area != null)
		{
			area.WorldToGrid(position, out pos, true);
			return pos;
		}
		Vector3 march = GetMarchDirection(team);
		Vector3 side = Vector3.Cross(Vector3.up, march);
		int row = Mathf.RoundToInt((-Vector3.Dot(position, march) - k_deployFrontDistance) / k_deployCellSize);
		int column = Mathf.RoundToInt(Vector3.Dot(position, side) / k_deployCellSize) + 1;
		return new DeployGridPosition(column, row);
	}

	public Vector3 GetGridAlignPos(Vector3 position, Team team)
	{
		DeployGridPosition pos = GetDeployRelativePos(team, position);
		return GetDeployPosFor(team, pos.y, pos.x);
	}

	public void PulseDeployIndicators()
	{
		foreach (ArmyAI ai in CombatObjMgr.Instance.GetAllAIs())
		{
			ai.PulseIndicator = true;
		}
	}

	#endregion

	#region commands

	private void Run(CommandBase command)
	{
		if (!DebugReplayMode && m_replay == null)
		{
			CommandRunner.Instance.Run(command);
		}
	}

	public void MoveToPoint(int armyId, Vector3 location)
	{
		Run(new CommandArmyMovePoint(armyId, location));
	}

	public void MoveToTarget(int armyId, int targetId, Vector3 offset)
	{
		Run(new CommandArmyMoveTarget(armyId, targetId, offset));
	}

	public void March(int armyId)
	{
		Run(new CommandArmyMarch(armyId));
	}

	public void FollowPath(int armyId, List<Vector3> path)
	{
		Run(new CommandArmyMovePath(armyId, path));
	}

	public void TeleportToPoint(int armyId, Vector3 location)
	{
		Run(new CommandArmyTeleport(armyId, location));
	}

	/// <summary>
	/// Stopping is not a command of its own: the army stops where it stands.
	/// </summary>
	public void ClearPath(int armyId)
	{
		Army army = CombatObjMgr.Instance.GetArmy(armyId);
		if (army != null)
		{
			army.ClearPath();
		}
	}

	public void FireAbility(int armyId, AbilitySlot slot)
	{
		Run(new CommandArmyAbility(armyId, slot));
	}

	public void AbortActiveAbility(int armyId)
	{
		Army army = CombatObjMgr.Instance.GetArmy(armyId);
		if (army != null && army.ActiveAbility != null && army.ActiveAbility.Cancel() && onAbortAbility != null)
		{
			onAbortAbility(armyId);
		}
	}

	public void TriggerCommanderAbility(int armyId, bool enableAutoCenter)
	{
		Army army = CombatObjMgr.Instance.GetArmy(armyId);
		ArmyAI ai = CombatObjMgr.Instance.GetAI(armyId);
		if (army != null && ai != null && army.IsAlive && army.ActiveAbility != null && army.ActiveAbility.IsReady())
		{
			ai.TriggerActiveAbility();
			if (army.IsFriend(Team.TEAM_FRIEND))
			{
				Tutorial(TutorialEventTrigger.HeroAbilityCast);
			}
		}
	}

	/// <summary>
	/// Tells a running tutorial of a moment of the battle.
	/// </summary>
	private static void Tutorial(TutorialEventTrigger trigger)
	{
		if (TutorialMgr.Instance != null)
		{
			TutorialMgr.Instance.OnEventTrigger(trigger);
		}
	}

	public void StunArmy(int armyId, bool activate)
	{
		Run(new CommandArmyStun(armyId, activate));
	}

	public void TurtleArmy(int armyId)
	{
		Run(new CommandArmyTurtle(armyId));
	}

	public void Die(int armyId)
	{
		Run(new CommandArmyDie(armyId));
	}

	public void Victory(int armyId)
	{
		Run(new CommandArmyVictory(armyId));
	}

	public void SetArmyTarget(int armyId, int targetId, int slotNum, CombatPairType pairType)
	{
		Run(new CommandArmySetTarget(armyId, targetId, slotNum, pairType));
	}

	public void TakeBuff(int targetId, int buffId, int initiatorId, string abilityName, string behaviorName)
	{
		Run(new CommandArmyTakeBuff(targetId, buffId, initiatorId, abilityName, behaviorName));
	}

	public void RemoveBuff(int targetId, int buffId)
	{
		Run(new CommandArmyRemoveBuff(targetId, buffId));
	}

	public void EnableProcPayload(int armyId, int buffId)
	{
		Run(new CommandArmyEnableProcPayload(armyId, buffId));
	}

	public void DisableProcPayload(int armyId, int buffId)
	{
		Run(new CommandArmyDisableProcPayload(armyId, buffId));
	}

	/// <summary>
	/// Commands wait in no queue: each is carried out as it is made.
	/// </summary>
	public bool IsAbilityQueueEmpty()
	{
		return true;
	}

	public void OnActiveAbilityStartComplete(int armyId)
	{
		OnArmyStatusChanged(CombatObjMgr.Instance.GetArmy(armyId));
	}

	public void OnActiveAbilityHit(int armyId, string abilityName, int targetCount)
	{
		if (onAbilityHit != null)
		{
			onAbilityHit(armyId, targetCount);
		}
	}

	public void OnArmyStatusChanged(Army army)
	{
		if (army != null && onArmyStatusChange != null)
		{
			onArmyStatusChange(army.ArmyId, army.GetCombatStatus());
		}
	}

	/// <summary>
	/// When the dead army's side has none left, the other side wins.
	/// </summary>
	public void OnArmyDied(Army army)
	{
		if (m_inCombat && GetAllFriends(army.Team).Count == 0)
		{
			EndBattle(army.Team != Team.TEAM_FRIEND);
		}
	}

	#endregion

	#region energy

	public float GetCurrentEnergy(Team team)
	{
		float energy;
		m_energy.TryGetValue(team, out energy);
		return energy;
	}

	public void GetEnergy(bool isPlayer, out float current, out float total)
	{
		current = GetCurrentEnergy(isPlayer ? Team.TEAM_FRIEND : Team.TEAM_ENEMY);
		total = k_maxEnergy;
	}

	private void SetEnergy(Team team, float energy)
	{
		m_energy[team] = Mathf.Clamp(energy, 0f, k_maxEnergy);
		if (team == Team.TEAM_FRIEND && onEnergyChanged != null)
		{
			onEnergyChanged(m_energy[team], k_maxEnergy);
		}
		// An ability is ready as its side's energy allows: the side's armies tell their status anew.
		foreach (Army army in FindArmies(a => a.Team == team))
		{
			OnArmyStatusChanged(army);
		}
	}

	/// <summary>
	/// Holds the amount back for an ability about to start; the tag names the hold.
	/// </summary>
	public int ReserveEnergy(Team team, int amount)
	{
		int tag = m_nextEnergyTag++;
		m_energyReservations.Add(tag, new KeyValuePair<Team, int>(team, amount));
		SetEnergy(team, GetCurrentEnergy(team) - amount);
		return tag;
	}

	/// <summary>
	/// Gives back the oldest hold of this amount for the side.
	/// </summary>
	public void RestoreEnergy(int armyId, Team team, int amount)
	{
		foreach (KeyValuePair<int, KeyValuePair<Team, int>> hold in m_energyReservations)
		{
			if (hold.Value.Key == team && hold.Value.Value == amount)
			{
				m_energyReservations.Remove(hold.Key);
				SetEnergy(team, GetCurrentEnergy(team) + amount);
				return;
			}
		}
	}

	public void RemoveEnergy(int armyId, Team team, int amount, int tag)
	{
		Run(new CommandArmyRemoveEnergy(armyId, team, amount, tag));
	}

	/// <summary>
	/// Spending a held amount only drops the hold; spending without one takes the energy now.
	/// </summary>
	public void RemoveEnergyInternal(Team team, int amount, int tag)
	{
		if (m_energyReservations.Remove(tag))
		{
			return;
		}
		SetEnergy(team, GetCurrentEnergy(team) - amount);
	}

	private void GenerateEnergy(float deltaTime)
	{
		foreach (Army army in CombatObjMgr.Instance.GetAllArmies())
		{
			if (!army.IsAlive)
			{
				continue;
			}
			float amount = army.Stats.EnergyGenRate * deltaTime;
			army.CombatStats.RegisterEnergyGenerated(amount);
			SetEnergy(army.Team, GetCurrentEnergy(army.Team) + amount);
		}
	}

	#endregion

	#region battle flow

	/// <summary>
	/// The battle's level is loaded first; once it is there the battle is set up, the game enters
	/// battle mode and the player deploys.
	/// </summary>
	public void HandleLoadBattle(MsgCombatInitRsp rsp)
	{
		LoadScene(rsp.scene, delegate
		{
			LoadBattle(rsp);
			EnterBattleMode();
			GameUI.SwitchScreen("CombatDeploy", true, DeployMgr.Instance);
		});
	}

	/// <summary>
	/// Loads the battle's level, then goes on; with no level named, or while another level is
	/// loading, it goes on at once.
	/// </summary>
	private void LoadScene(string scene, Action onLoaded)
	{
		m_scene = scene;
		if (string.IsNullOrEmpty(scene) || !LevelMgr.Instance.LoadLevelAsync(scene, error => onLoaded()))
		{
			onLoaded();
		}
	}

	/// <summary>
	/// The battle is a node of the screen history, so leaving it goes back to where it was begun.
	/// </summary>
	private void EnterBattleMode()
	{
		if (ClientContext.Instance.GetStackTopType() != ContextNodeType.Battle)
		{
			ClientContext.Instance.SwitchIn(ContextNodeType.Battle);
		}
	}

	/// <summary>
	/// The server's battle: the other side's armies as configured (and those the level places),
	/// the player's heroes placed by their saved deploy positions, each hero as the server left
	/// it.
	/// </summary>
	private void LoadBattle(MsgCombatInitRsp rsp)
	{
		ResetBattle();
		foreach (ArmyProxy proxy in FindObjectsOfType<ArmyProxy>())
		{
			proxy.Register();
		}
		m_battleId = rsp.battleId;
		m_opponentUserId = rsp.opponentUserId;
		m_levelBefore = PlayerMgr.Instance.GetLocalPlayer().level;
		CurrentBattleMode = rsp.mode;
		CampaignBattleId = Encounters.BuildName(rsp.campaignName, rsp.encounterName);
		RealmId = rsp.realmId;
		PreEditTower = rsp.shootingTower;
		IsTestBattle = false;
		IsInDeploy = true;
		m_deployTeam = Team.TEAM_FRIEND;
		DeployMgr deployMgr = DeployMgr.Instance;
		if (deployMgr != null)
		{
			deployMgr.Init(false);
		}

		foreach (BattleHero battleHero in rsp.configuredHeros)
		{
			CreateArmyFromBattleHero(battleHero, Team.TEAM_ENEMY, false);
		}
		if (!string.IsNullOrEmpty(rsp.encounterName))
		{
			foreach (EncounterInfo info in Encounters.Instance.GetEncounterData(CampaignBattleId, rsp.encounterDifficulty))
			{
				CreateArmyFromEncounter(info, 0, Team.TEAM_ENEMY, false, false);
			}
		}
		IDeployLogic deployLogic = new AutoDeployLogic();
		deployLogic.Reset();
		int index = 0;
		foreach (MemHero memHero in rsp.playerHeroes)
		{
			Hero hero = new Hero(memHero);
			Vector3 position = GetStartPosition(deployLogic, memHero.id, Team.TEAM_FRIEND, hero, index++);
			CreateArmy(0, hero, position, Quaternion.LookRotation(GetMarchDirection(Team.TEAM_FRIEND)), Team.TEAM_FRIEND, false, true, 0);
		}
		ApplyHeroStates(rsp.state);
		foreach (ArmyProxy proxy in m_proxies)
		{
			CreateArmyFromBattleHero(proxy.GetBattleHero(), proxy.m_team, false);
		}
		if (!string.IsNullOrEmpty(RealmId))
		{
			RealmMgr.Instance.InstallRealm(RealmId, null);
		}
		if (deployMgr != null)
		{
			deployMgr.Begin();
		}
		TargetMgr.Instance.RunDeployTargeting();
	}

	/// <summary>
	/// A hero the server counts as defeated stays off the field; one with casualties starts with
	/// that much health gone (the health it ends with is sent back the same way).
	/// </summary>
	private void ApplyHeroStates(List<CombatHeroState> states)
	{
		foreach (CombatHeroState state in states)
		{
			foreach (Army army in GetAllFriends(state.ownedBy))
			{
				if (army.MyHero.info.id != state.heroId)
				{
					continue;
				}
				if (state.defeat)
				{
					CombatObjMgr.Instance.Remove(army.ArmyId);
				}
				else
				{
					army.Stats.CurrentHp = Mathf.Max(army.Stats.MaxHp - state.casualty, 1);
				}
			}
		}
	}

	/// <summary>
	/// Where the deploy logic puts the hero on the side's grid; with no grid, three to a row in the
	/// order given.
	/// </summary>
	private Vector3 GetStartPosition(IDeployLogic deployLogic, string heroId, Team team, Hero hero, int index)
	{
		DeployAreaArmy area = GetDeployArea(team);
		return area != null ? deployLogic.GetPosition(heroId, area, hero.Def.type) : GetDeployPosFor(team, index / 3, index % 3);
	}

	/// <summary>
	/// The player is done deploying; the server is asked to start.
	/// </summary>
	public void FinishDeploy()
	{
		IsInDeploy = false;
		Tutorial(TutorialEventTrigger.DeployExit);
		foreach (Army army in CombatObjMgr.Instance.GetAllArmies())
		{
			army.PlaceOnGrid(army.OccupyOrigin, false);
		}
		if (DeployMgr.Instance != null)
		{
			DeployMgr.Instance.TriggerDeployFinished();
		}
		MsgCombatStartReq req = new MsgCombatStartReq();
		req.battleId = m_battleId;
		MessageBody body = new MessageBody();
		body.combatStartReq = req;
		PreCalcClient.RequestServer(MessageId.MSG_COMBAT_START_REQ, body);
	}

	public void AbortDeploy()
	{
		IsInDeploy = false;
		CombatObjMgr.Instance.Clear();
	}

	public void HandleCombatStartRsp(MsgCombatStartRsp rsp)
	{
		GoCombat();
	}

	/// <summary>
	/// Combat begins for every army on the field, with both sides' energy at zero (a tutorial
	/// battle gives the player the energy its lesson set), and the battle screen shows it. Out of
	/// a replay, a bot fires the other side's abilities, and the player's too in auto battle.
	/// </summary>
	public void GoCombat()
	{
		IsInDeploy = false;
		m_inCombat = true;
		CombatTimebase.Instance.Reset();
		SetEnergy(Team.TEAM_FRIEND, CurrentBattleMode == BattleMode.BATTLE_MODE_TUTORIAL ? TActionLoadBattle.TutorialEnergy : 0f);
		SetEnergy(Team.TEAM_ENEMY, 0f);
		// Targeting starts once every army is done marching.
		TargetMgr.Instance.EnableMarch();
		if (isRolMode)
		{
			RealmMgr.Instance.InitUpdate();
		}
		foreach (Army army in CombatObjMgr.Instance.GetAllArmies())
		{
			army.BeginCombat();
		}
		if (m_replay == null)
		{
			// A realm has an other side to fire for only when it says so.
			if (!isRolMode || RealmMgr.Instance.RequiresEnemyBot())
			{
				m_enemyBot.StartCombat();
			}
			AutoBattleMode = m_autoBattle;
		}
		// The combat screen and its hero bar hear the battle ready once they are shown.
		GameUI.SwitchScreen("CombatNew", true, this);
		if (onCombatReady != null)
		{
			onCombatReady();
		}
		Tutorial(TutorialEventTrigger.CombatStart);
	}

	/// <summary>
	/// Stops combat with no result.
	/// </summary>
	public void AbortCombat()
	{
		if (!m_inCombat)
		{
			return;
		}
		m_inCombat = false;
		m_enemyBot.StopCombat();
		m_autoBot.StopCombat();
		foreach (Army army in CombatObjMgr.Instance.GetAllArmies())
		{
			army.EndCombat();
		}
	}

	/// <summary>
	/// The winners celebrate, every army stops, and the result goes to the server with the
	/// battle's commands (a replay or a test battle sends nothing).
	/// </summary>
	private void EndBattle(bool playerWon, bool retreat = false)
	{
		m_inCombat = false;
		m_enemyBot.StopCombat();
		m_autoBot.StopCombat();
		Team winner = playerWon ? Team.TEAM_FRIEND : Team.TEAM_ENEMY;
		foreach (Army army in GetAllFriends(winner))
		{
			// The AI's tree plays the victory out; an army without one celebrates at once.
			ArmyAI ai = CombatObjMgr.Instance.GetAI(army.ArmyId);
			if (ai != null && ai.MyArmy == army)
			{
				ai.Victory();
			}
			else
			{
				Victory(army.ArmyId);
			}
		}
		foreach (Army army in CombatObjMgr.Instance.GetAllArmies())
		{
			army.EndCombat();
		}
		if (m_replay == null && !IsTestBattle && m_battleId != 0)
		{
			SendCombatEnd(playerWon, retreat);
		}
		if (onCombatFinish != null)
		{
			onCombatFinish();
		}
		Tutorial(TutorialEventTrigger.CombatEnd);
	}

	/// <summary>
	/// The result with its score (out of a realm, a victory earns three stars, one less for each
	/// army the player lost, at least one), each hero's health, and the battle's record: the
	/// armies as they were placed (which the replay is built from) and the commands.
	/// </summary>
	private void SendCombatEnd(bool playerWon, bool retreat)
	{
		MsgCombatEndReq req = new MsgCombatEndReq();
		req.battleId = m_battleId;
		req.result = playerWon ? CombatResult.CombatResult_Victory : retreat ? CombatResult.CombatResult_Retreat : CombatResult.CombatResult_Defeat;
		req.teamEnergy = (int)GetCurrentEnergy(Team.TEAM_FRIEND);
		if (isRolMode)
		{
			CombatResult result;
			int score;
			float progress;
			RealmMgr.Instance.GetFinalResults(out result, out score, out progress);
			req.score = score;
			req.progress = progress;
		}
		req.replayData = new MsgCombatCommandSet();
		MsgCombatCommandSetHeader header = new MsgCombatCommandSetHeader();
		header.battleId = m_battleId;
		header.mode = CurrentBattleMode;
		header.scene = m_scene ?? string.Empty;
		header.opponentUserId = m_opponentUserId;
		int lost = 0;
		foreach (Army army in CombatObjMgr.Instance.GetAllArmies())
		{
			BattleHero hero = new BattleHero();
			hero.memHero = army.MyHero.info;
			hero.row = army.OccupyOrigin.y;
			hero.column = army.OccupyOrigin.x;
			hero.heroId = army.ArmyId;
			(army.IsFriend(Team.TEAM_FRIEND) ? header.playerHeroes : header.enemyHeroes).Add(hero);
			CombatHeroStatus status = new CombatHeroStatus();
			status.ownedBy = army.Team;
			status.heroId = army.MyHero.info.id;
			status.hp = army.Stats.CurrentHp;
			status.troopCount = army.GetNumTroops();
			status.causalty = army.Stats.MaxHp - army.Stats.CurrentHp;
			status.hpRate = army.Stats.MaxHp > 0 ? army.Stats.CurrentHp * 10000 / army.Stats.MaxHp : 0;
			req.heroStatus.Add(status);
			if (!army.IsAlive && army.IsFriend(Team.TEAM_FRIEND))
			{
				lost++;
			}
		}
		// A realm's score and progress are its own.
		if (!isRolMode)
		{
			req.score = playerWon ? Mathf.Max(3 - lost, 1) : 0;
			req.progress = playerWon ? 1f : 0f;
		}
		req.replayData.header = header;
		req.replayData.commands.AddRange(CommandRunner.Instance.GetCommands());
		MessageBody body = new MessageBody();
		body.combatEndReq = req;
		PreCalcClient.RequestServer(MessageId.MSG_COMBAT_END_REQ, body);
	}

	/// <summary>
	/// The server's result reaches the player (the heroes' new levels and experience, the campaign
	/// record, the crusade, the dungeon and the pvp rating; gems, resources and items come in
	/// their own updates), a finished campaign is told to whoever waits for it, and the report
	/// opens.
	/// </summary>
	public void HandleCombatResult(MsgCombatEndRsp rsp)
	{
		Player player = PlayerMgr.Instance.GetLocalPlayer();
		foreach (ResultHero result in rsp.resultHeroes)
		{
			player.HeroMgr.UpdateHero(new Hero(result.hero), "Combat");
		}
		if (rsp.record != null)
		{
			CampaignMgr.Instance.UpdateRecord(rsp.record);
			EventTriggerMgr.Instance.NotifyGameEventTrigger(GameEventType.GAME_EVENT_TYPE_CAMPAIGN, rsp.record.name, rsp.score);
		}
		if (rsp.crusader != null)
		{
			CrusaderMgr.Instance.UpdateState(rsp.crusader);
		}
		if (rsp.dungeon != null)
		{
			DungeonMessage.HandleDungeonNty(new MsgDungeonNty { dungeons = { rsp.dungeon } });
		}
		CombatPvpRatingNty rating = rsp.pvpSelf != null ? rsp.pvpSelf.ratingNty : rsp.pvpSelfMini;
		if (rating != null)
		{
			player.rating = rating.orgRating + rating.ratingOffset;
		}
		CombatReportSnapshot report = new CombatReportSnapshot(rsp, CurrentBattleMode, m_levelBefore);
		GameUI.SwitchScreen(report.ScreenName, true, report);
	}

	/// <summary>
	/// The recorded battle's level is loaded first.
	/// </summary>
	public void HandleLoadReplay(UIReplayInfo info, MsgCombatReplayRsp rsp)
	{
		MsgCombatCommandSetHeader header = rsp.replayData.header;
		LoadScene(header != null ? header.scene : null, delegate { LoadReplay(info, rsp); });
	}

	/// <summary>
	/// A recorded battle: its armies from the record's header, then its commands carried out at
	/// their times.
	/// </summary>
	private void LoadReplay(UIReplayInfo info, MsgCombatReplayRsp rsp)
	{
		ResetBattle();
		m_replayInfo = info;
		m_battleId = rsp.battleId;
		MsgCombatCommandSetHeader header = rsp.replayData.header;
		if (header != null)
		{
			CurrentBattleMode = header.mode;
			foreach (BattleHero battleHero in header.playerHeroes)
			{
				CreateArmyFromBattleHero(battleHero, Team.TEAM_FRIEND, true);
			}
			foreach (BattleHero battleHero in header.enemyHeroes)
			{
				CreateArmyFromBattleHero(battleHero, Team.TEAM_ENEMY, false);
			}
		}
		m_replay = rsp;
		CommandRunner.Instance.LoadReplay(rsp.replayData.commands);
		EnterBattleMode();
		GoCombat();
	}

	public void SetRealmProgress(float progress, float time)
	{
		if (onRolProgressUpdate != null)
		{
			onRolProgressUpdate(progress, time);
		}
	}

	/// <summary>
	/// The player's defense, laid out for editing on the defense grid: the given defender at its
	/// places, or with none the player's saved defense, as a test battle. A hero whose place is
	/// taken goes where the deploy logic puts it. The deploy screen opens on it.
	/// </summary>
	public void DeployDefender(DefenderInfo defender)
	{
		ResetBattle();
		IsTestBattle = defender == null;
		IsInDeploy = true;
		m_deployTeam = Team.TEAM_ENEMY;
		DeployMgr deployMgr = DeployMgr.Instance;
		if (deployMgr != null)
		{
			deployMgr.Init(true);
		}
		Player player = PlayerMgr.Instance.GetLocalPlayer();
		IDeployLogic deployLogic = new AutoDeployLogic();
		deployLogic.Reset();
		int index = 0;
		DeployAreaArmy area = GetDeployArea(Team.TEAM_ENEMY);
		foreach (ProxyDefHero defHero in defender != null ? defender.heros : player.GetDefendTeamSetting())
		{
			Hero hero = player.HeroMgr.GetHero(defHero.id);
			if (hero == null)
			{
				continue;
			}
			DeployGridPosition cell = new DeployGridPosition(defHero.column, defHero.row);
			Vector3 position = area == null || area.CanOccupy(null, cell, CenterDeployLogic.DeployGrid) ? GetDeployPosFor(Team.TEAM_ENEMY, defHero.row, defHero.column) : GetStartPosition(deployLogic, defHero.id, Team.TEAM_ENEMY, hero, index);
			index++;
			CreateArmy(0, hero, position, Quaternion.LookRotation(GetMarchDirection(Team.TEAM_ENEMY)), Team.TEAM_ENEMY, false, true, 0);
		}
		if (deployMgr != null)
		{
			deployMgr.Begin();
		}
		GameUI.SwitchScreen("CombatDeploy", true, DeployMgr.Instance);
	}

	/// <summary>
	/// Sends the defense as the player left it: each hero at its cell, with the player's tower.
	/// </summary>
	public void SaveDefenderCfg()
	{
		Player player = PlayerMgr.Instance.GetLocalPlayer();
		DefenderInfo defender = new DefenderInfo();
		defender.tower = player.defInfo != null ? player.defInfo.tower : null;
		foreach (Army army in GetAllFriends(Team.TEAM_ENEMY))
		{
			ProxyDefHero hero = new ProxyDefHero();
			hero.id = army.MyHero.info.id;
			hero.row = army.DeployRow;
			hero.column = army.DeployColumn;
			defender.heros.Add(hero);
		}
		HeroMessage.SendSaveDefenderTeamReq(defender);
	}

	public void FinishPvpDefenderDeploy()
	{
		IsInDeploy = false;
		IsTestBattle = false;
	}

	void Update()
	{
		if (!m_inCombat || CombatTimebase.Instance.CombatPaused)
		{
			return;
		}
		GenerateEnergy(CombatTimebase.Instance.DeltaTime);
		// A realm runs its own course and ends the battle with its result.
		if (isRolMode)
		{
			RealmMgr.Instance.UpdateRealm();
			if (m_inCombat && RealmMgr.Instance.IsRealmComplete())
			{
				CombatResult result;
				int score;
				float progress;
				RealmMgr.Instance.GetFinalResults(out result, out score, out progress);
				EndBattle(result == CombatResult.CombatResult_Victory);
			}
		}
	}

	#endregion

	#region ICombatInfoProvider

	public IList<UICombatArmyInfo> GetArmies(bool isPlayer)
	{
		List<UICombatArmyInfo> infos = new List<UICombatArmyInfo>();
		foreach (Army army in CombatObjMgr.Instance.GetAllArmies())
		{
			if (army.IsFriend(Team.TEAM_FRIEND) != isPlayer)
			{
				continue;
			}
			UICombatArmyInfo info = new UICombatArmyInfo();
			info.id = army.ArmyId;
			info.name = army.Name;
			info.commanderIcon = army.Icon;
			info.colorRank = army.MyHero.info.colorRank;
			info.type = army.UnitType;
			info.status = army.GetCombatStatus();
			info.hasAbility = army.ActiveAbility != null;
			if (info.hasAbility)
			{
				info.abilityName = army.ActiveAbility.AbilityData.DisplayName;
				info.abilityIcon = army.ActiveAbility.AbilityData.Icon;
				info.abilityCost = army.ActiveAbility.AbilityData.EnergyCost;
			}
			infos.Add(info);
		}
		return infos;
	}

	/// <summary>
	/// Only campaign battles may be left midway.
	/// </summary>
	public bool CanRetreat
	{
		get { return m_inCombat && CurrentBattleMode == BattleMode.BATTLE_MODE_CAMPAIGN; }
	}

	public bool Retreat()
	{
		if (!CanRetreat)
		{
			return false;
		}
		foreach (ArmyAI ai in CombatObjMgr.Instance.GetAllAIs())
		{
			if (ai.MyArmy.IsFriend(Team.TEAM_FRIEND) && ai.MyArmy.IsAlive)
			{
				ai.Retreat();
			}
		}
		EndBattle(false, true);
		return true;
	}

	public bool AutoCameraSuspended { get; private set; }

	public void ResumeAutoCamera()
	{
		AutoCameraSuspended = false;
	}

	/// <summary>
	/// While it is on in combat, a bot fires the player's abilities too.
	/// </summary>
	public bool AutoBattleMode
	{
		get { return m_autoBattle; }
		set
		{
			m_autoBattle = value;
			if (value && m_inCombat)
			{
				m_autoBot.StartCombat();
			}
			else
			{
				m_autoBot.StopCombat();
			}
		}
	}

	public bool CanAutoBattleMode
	{
		get { return !isReplay; }
	}

	public bool isRolMode
	{
		get { return !string.IsNullOrEmpty(RealmId); }
	}

	public bool isPvP
	{
		get { return CurrentBattleMode == BattleMode.BATTLE_MODE_SIEGE; }
	}

	public bool isReplay
	{
		get { return m_replay != null; }
	}

	public ICombatReplayInfoProvider replayInfoProvider
	{
		get { return isReplay ? this : null; }
	}

	#endregion

	#region ICombatReplayInfoProvider

	public ReplayMode replayMode
	{
		get { return m_replay != null ? m_replay.replayMode : ReplayMode.RM_HistoryReplay; }
	}

	/// <summary>
	/// Only a battle fought against the player can be avenged: its record carries the revenge.
	/// </summary>
	public bool Revenge()
	{
		if (m_replayInfo == null)
		{
			return false;
		}
		m_replayInfo.revengeCallback(m_replayInfo);
		return true;
	}

	/// <summary>
	/// The battle stops and is cleared, and the game goes back to where it was begun.
	/// </summary>
	public bool Leave()
	{
		AbortCombat();
		ResetBattle();
		ClientContext.Instance.SwitchOut();
		return true;
	}

	public bool Share()
	{
		if (m_replayInfo == null)
		{
			return false;
		}
		BattleHistoryMgr.Instance.RequestPvPCombatShare(m_replayInfo);
		return true;
	}

	public bool Replay()
	{
		if (m_replay == null)
		{
			return false;
		}
		CombatMessage.SendCombatReplayReq(m_replay.replayMode, m_battleId);
		return true;
	}

	public UICombatReplayInfo GetCombatReplayInfo()
	{
		UICombatReplayInfo info = new UICombatReplayInfo();
		info.showRevenge = m_replayInfo != null && m_replayInfo.userId != PlayerMgr.Instance.GetLocalPlayer().m_userId;
		info.showShare = m_replayInfo != null;
		if (m_replayInfo != null)
		{
			info.attackerName = m_replayInfo.attacker.name;
		}
		return info;
	}

	#endregion

	#region ICombatReportStatsInfoProvider

	/// <summary>
	/// Each side's damage dealt, in total and per army.
	/// </summary>
	public UICombatReportStats GetReportStats()
	{
		UICombatReportStats stats = new UICombatReportStats();
		stats.playerHeroes = new List<UICombatReportHeroStatsInfo>();
		stats.opponentHeros = new List<UICombatReportHeroStatsInfo>();
		foreach (Army army in CombatObjMgr.Instance.GetAllArmies())
		{
			UICombatReportHeroStatsInfo info = new UICombatReportHeroStatsInfo();
			info.id = army.MyHero.info.id;
			info.icon = army.Icon;
			info.unitType = army.UnitType;
			info.starRating = army.MyHero.info.star;
			info.quality = army.MyHero.info.colorRank;
			info.damage = (int)army.CombatStats.DamageTotalGiven;
			if (army.IsFriend(Team.TEAM_FRIEND))
			{
				stats.playerHeroes.Add(info);
				stats.playerSummary += info.damage;
			}
			else
			{
				stats.opponentHeros.Add(info);
				stats.opponentSummary += info.damage;
			}
		}
		return stats;
	}

	public bool isPvpHistory
	{
		get { return false; }
	}

	public bool revengeable
	{
		get { return false; }
	}

	public void HandleReplay()
	{
		Replay();
	}

	public void HandleRevenge()
	{
		Revenge();
	}

	public void HandleShare()
	{
		Share();
	}

	#endregion
}
