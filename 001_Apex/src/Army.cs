/*
 * Init has to run before anything else: it sets the stats, the abilities, the commander and the
 * ArmyAI that the other members read without checking. BeginCombat then starts the passive
 * abilities and the AI. Each frame Update moves the army in combat time by the one movement mode
 * the last command chose: a target, then a path, then marching, in that order of priority. Damage
 * and heals go through ApplyDamage and CombatCalculator. At zero health death goes through the
 * AI's tree, or straight to CombatMgr. Die then stops movement and abilities, kills the commander
 * and soldiers, and raises the death events.
 */
using System;
using System.Collections.Generic;
using Apex.Common;
using net.velmevel.proto;
using UnityEngine;

/// <summary>
/// One army of a battle: a hero commanding its troops. It holds the hero's combat stats, its
/// abilities and buffs, takes damage and heals, moves as the combat commands tell it (to a point,
/// along a path, after a target or straight on in its march direction), and stands on the deploy
/// grid while the battle is set up. Its ArmyAI decides what it does; the commands carry it out.
/// </summary>
public class Army : MonoBehaviour, ICombatObject, IDeployOccupier, IArmySoundEvents
{
	/// <summary>
	/// A point counts as reached within this distance. StepTowards flattens the destination to the
	/// army's height, so only horizontal distance counts.
	/// </summary>
	private const float k_arriveDistance = 0.1f;

	/// <summary>
	/// Every army holds only its origin cell on the deploy grid. OccupyOffsets hands out this one
	/// shared array for all armies.
	/// </summary>
	private static readonly DeployGridPosition[] k_singleCell = { new DeployGridPosition(0, 0) };

	/// <summary>
	/// Read by Width, ICO_ArmyWidth and ICO_ArmyForwardCenter, which puts the army's front half
	/// this width ahead of its position.
	/// </summary>
	public float width = 2f;

	public int deploySpacing = 1;

	/// <summary>
	/// Waypoints still to reach, with the next one first. Update drops each one on arrival and
	/// stops the commander's movement once the list is empty.
	/// </summary>
	private readonly List<Vector3> m_path = new List<Vector3>();

	private readonly List<Ability> m_passiveAbilities = new List<Ability>();

	/// <summary>
	/// These soldiers die and celebrate along with the army, and GetNumTroops counts each one in
	/// the list.
	/// </summary>
	private readonly List<Soldier> m_soldiers = new List<Soldier>();

	private readonly ArmyDeployTextMgr m_deployTextMgr = new ArmyDeployTextMgr();

	private Commander m_commander;

	private ArmyAI m_ai;

	private CombatArmyHUD m_hud;

	/// <summary>
	/// While set, this outranks the path and marching in Update. The army heads for the target's
	/// current position plus m_moveTargetOffset each frame and never counts as arrived.
	/// </summary>
	private Army m_moveTarget;

	private Vector3 m_moveTargetOffset;

	private bool m_marching;

	/// <summary>
	/// Set by SetTargetInfo and handed out once through ICO_FlankBonusClear.
	/// </summary>
	private FlankBonus m_flankBonus = FlankBonus.FLANK_BONUS_NONE;

	/// <summary>
	/// ICO_OnDeath's own add and remove store their handlers here, so that Die can call them with
	/// this army after onDeath.
	/// </summary>
	private Action<ICombatObject> m_onDeath;

	#region events

	public event Action<ICombatObject> ICO_OnDeath
	{
		add { m_onDeath += value; }
		remove { m_onDeath -= value; }
	}

	public event Action ICO_OnEndCombat;

	public event Action ICO_OnBasicAbilityFired;

	public event Action ICO_OnActiveAbilityFired;

	public event Action onVictory;

	public event Action<string> onDeath;

	public event Action onGetHit;

	public event Action<string> onMagicSound;

	public event Action<string> onArmySound;

	public event Action<string> onMovementSound;

	public event Action<string> onArmyTypeSoundTag;

	public event Action onStunBegin;

	public event Action onStunEnd;

	public event Action onKnockDown;

	public event Action<string> onThrowBegin;

	public event Action onThrowEnd;

	#endregion

	#region identity

	public int ArmyId { get; private set; }

	public Team Team { get; private set; }

	public Hero MyHero { get; private set; }

	public string Name { get; private set; }

	/// <summary>
	/// Reads MyHero, so it only works after Init.
	/// </summary>
	public string Icon
	{
		get { return MyHero.Def.portrait; }
	}

	public UnitType UnitType
	{
		get { return MyHero.Def.type; }
	}

	public UnitType ArmyType
	{
		get { return UnitType; }
	}

	/// <summary>
	/// The process of the object manager the army was added in.
	/// </summary>
	public int ProcessId { get; set; }

	public bool IsPlayerArmy { get; private set; }

	public bool LogCombat { get; private set; }

	public bool IsFriend(Team team)
	{
		return Team == team;
	}

	#endregion

	#region stats and state

	public ArmyStats Stats { get; private set; }

	public ArmyStatsCombat CombatStats { get; private set; }

	public bool IsAlive { get; private set; }

	public bool IsCombatStunned { get; private set; }

	public bool IsCombatTurtle { get; private set; }

	public bool ImmuneToStun { get; set; }

	public bool IgnoresFaceTarget { get; set; }

	public bool IgnoresCameraWatcher { get; set; }

	public string SpecialTakeHitFx { get; set; }

	public string SpecialTakeHitSound { get; set; }

	public float Width
	{
		get { return width; }
	}

	public int DeploySpacing
	{
		get { return deploySpacing; }
	}

	/// <summary>
	/// Update multiplies this by the combat delta time to get each frame's step. A speed of zero or
	/// less means the army does not move.
	/// </summary>
	public float ArmySpeed
	{
		get { return Stats.Speed; }
	}

	/// <summary>
	/// Ranged armies are those whose basic attack is ranged.
	/// </summary>
	public bool IsRanged
	{
		get { return DefaultAbility != null && DefaultAbility.AbilityData.BehaviorType == AbilityBehaviorType.ABT_Ranged; }
	}

	public AttributeMask PathAttributes { get; private set; }

	public Vector3 Position
	{
		get { return transform.position; }
	}

	public Vector3 Forward
	{
		get { return transform.forward; }
	}

	public bool IsMoving
	{
		// True in any of the three movement modes. ClearPath reads it before clearing to decide
		// whether to stop the commander.
		get { return m_marching || m_moveTarget != null || m_path.Count > 0; }
	}

	/// <summary>
	/// Neither moving nor in the middle of an ability.
	/// </summary>
	public bool IsIdle
	{
		get
		{
			return !IsMoving && (DefaultAbility == null || DefaultAbility.IsDone()) && (ActiveAbility == null || ActiveAbility.IsDone());
		}
	}

	public Army CurrentTarget { get; private set; }

	/// <summary>
	/// Ability status: no active ability gives NotReady, an unfinished one gives Casting, and a
	/// finished one gives Ready or NotReady by IsReady.
	/// </summary>
	public UICombatArmyStatus GetCombatStatus()
	{
		UICombatArmyStatus status = new UICombatArmyStatus();
		status.hpCurrent = Stats.CurrentHp;
		status.hpTotal = Stats.MaxHp;
		status.hpExtend = Stats.ExtendHp;
		status.energyGenerateRate = Stats.EnergyGenRate;
		if (ActiveAbility == null)
		{
			status.abilityStatus = CombatAbilityStatus.NotReady;
		}
		else if (!ActiveAbility.IsDone())
		{
			status.abilityStatus = CombatAbilityStatus.Casting;
		}
		else
		{
			status.abilityStatus = ActiveAbility.IsReady() ? CombatAbilityStatus.Ready : CombatAbilityStatus.NotReady;
		}
		return status;
	}

	#endregion

	#region abilities

	public Ability DefaultAbility { get; private set; }

	public Ability ActiveAbility { get; private set; }

	/// <summary>
	/// The ability shown while deploying: the active ability.
	/// </summary>
	public Ability GetDeployAbility()
	{
		return ActiveAbility;
	}

	public DeployAbilityIndicator DeployAbility { get; private set; }

	public GamePath DeployGamePath { get; private set; }

	public GamePath DeployGameProjectile { get; private set; }

	#endregion

	/// <summary>
	/// Sets the army up for a battle: stats from the hero, one ability per slot the hero has a level
	/// in (the first is the basic attack, the second the active ability, the rest passives), the
	/// commander on the given model, and the AI on its behaviour tree.
	/// </summary>
	public void Init(int armyId, Hero hero, Team team, bool logCombat, bool isPlayerArmy, GameObject commanderModel, BehaviorDesigner.Runtime.ExternalBehaviorTree tree)
	{
		ArmyId = armyId;
		MyHero = hero;
		Team = team;
		LogCombat = logCombat;
		IsPlayerArmy = isPlayerArmy;
		Name = hero.Def.DisplayName;
		PathAttributes = AttributeMask.None;
		IsAlive = true;
		// A valid position makes OccupierColor white until the deploy code says otherwise.
		IsPositionValid = true;
		OccupyOrigin = new DeployGridPosition();

		// The stats are built from the hero's stats, then the maximum is set from the hero's
		// Health and the army starts at full health.
		Stats = new ArmyStats(hero.Stats);
		Stats.MaxHp = hero.Stats.GetInt(HeroStatsEnum.Health);
		Stats.CurrentHp = Stats.MaxHp;
		CombatStats = new ArmyStatsCombat(this);

		if (commanderModel != null)
		{
			// The model becomes a child of the army at its origin with no rotation, so the
			// commander moves with the army's transform.
			commanderModel.transform.parent = transform;
			commanderModel.transform.localPosition = Vector3.zero;
			commanderModel.transform.localRotation = Quaternion.identity;
			m_commander = commanderModel.GetComponent<Commander>();
			if (m_commander == null)
			{
				m_commander = commanderModel.AddComponent<Commander>();
			}
			m_commander.MyArmy = this;
			m_commander.LoadFrom(hero.Def);
		}

		// The loop stops at the shorter of the two lists. For example, four ability names and
		// three levels give slots 0 to 2. A skipped slot keeps its meaning for the others: with
		// slot 1 skipped, slot 2 still becomes a passive ability and ActiveAbility stays null.
		for (int slot = 0; slot < hero.Def.ability.Length && slot < hero.info.abilityLevels.Count; slot++)
		{
			string abilityName = hero.Def.ability[slot];
			if (string.IsNullOrEmpty(abilityName) || hero.info.abilityLevels[slot] <= 0 || AbilityData.GetAbilityData(abilityName) == null)
			{
				continue;
			}
			Ability ability = new Ability(abilityName, this);
			if (slot == 0)
			{
				DefaultAbility = ability;
			}
			else if (slot == 1)
			{
				ActiveAbility = ability;
			}
			else
			{
				m_passiveAbilities.Add(ability);
			}
		}
		if (m_commander != null)
		{
			// The commander plays the very same ability objects the army starts.
			m_commander.DefaultAbility = DefaultAbility;
			m_commander.ActiveAbility = ActiveAbility;
		}

		// An existing ArmyAI is reused. Without a tree it is not initialized, and HasAITree then
		// decides how death and combat start and end are handled.
		m_ai = gameObject.GetComponent<ArmyAI>();
		if (m_ai == null)
		{
			m_ai = gameObject.AddComponent<ArmyAI>();
		}
		if (tree != null)
		{
			m_ai.Initialize(tree, this);
		}

		// The line-of-sight blocker, the deploy preview (an arrow for melee, an arc for ranged) and
		// the marker of a deploy ability's cells.
		TargetMgr.Instance.Register(this);
		GameObject preview = new GameObject("DeployPath");
		preview.transform.parent = transform;
		preview.SetActive(false);
		// IsRanged reads DefaultAbility, so this must come after the ability loop. Exactly one of
		// the two previews is set, and BeginCombat relies on that.
		if (IsRanged)
		{
			DeployGameProjectile = preview.AddComponent<GamePath>();
		}
		else
		{
			DeployGamePath = preview.AddComponent<GamePath>();
		}
		// Stays null when no ability has a deploy payload.
		DeployAbility = CreateDeployAbility();
	}

	/// <summary>
	/// The first ability with a payload aimed at deploy neighbours marks their cells, as
	/// AbilityPayloadTargeterDeploy finds them: forward is the column before, back the column after,
	/// right the row after and left the row before.
	/// </summary>
	private DeployAbilityIndicator CreateDeployAbility()
	{
		// The active ability is checked first, then the passives in slot order. The default
		// ability is never checked, and a null ActiveAbility is passed over by the null check
		// below.
		List<Ability> abilities = new List<Ability>(m_passiveAbilities);
		abilities.Insert(0, ActiveAbility);
		foreach (Ability ability in abilities)
		{
			// Only the first deploy payload of an ability counts.
			AbilityDataPayload payload = ability == null ? null : ability.AbilityData.Payloads.Find(p => p.TargetShape == AbilityTargetShape.ATS_Deploy);
			if (payload == null)
			{
				continue;
			}
			DeployAbilityIndicator indicator = new GameObject("DeployAbility").AddComponent<DeployAbilityIndicator>();
			indicator.transform.parent = transform;
			indicator.IconName = ability.AbilityData.Icon;
			indicator.ActivateText = ability.AbilityData.DisplayName;
			indicator.DeactivateText = ability.AbilityData.DisplayName;
			foreach (AbilityDeployTargetLoc location in payload.DeployTargetLocations)
			{
				// Worked case: ADTL_Forward gives (-1, 0), ADTL_Right gives (0, 1). Any other
				// location gives (0, 0), the army's own cell.
				int x = location == AbilityDeployTargetLoc.ADTL_Forward ? -1 : location == AbilityDeployTargetLoc.ADTL_Back ? 1 : 0;
				int y = location == AbilityDeployTargetLoc.ADTL_Left ? -1 : location == AbilityDeployTargetLoc.ADTL_Right ? 1 : 0;
				indicator.targetOffsets.Add(new DeployGridPosition(x, y));
			}
			// Only the first matching ability gets an indicator.
			return indicator;
		}
		return null;
	}

	/// <summary>
	/// Combat begins: the AI runs, the passive abilities start on the army itself, and the health
	/// bar shows.
	/// </summary>
	public void BeginCombat()
	{
		// This also turns CanSwap off, so the army is fixed on the grid from now on.
		CanDeployMove = false;
		// The deploy preview goes with the deploy.
		(DeployGamePath ?? DeployGameProjectile).gameObject.SetActive(false);
		if (m_commander != null)
		{
			m_commander.OnBeginCombat();
			if (m_hud == null)
			{
				// The HUD is made once, on the first combat, and tells friend from foe by team.
				m_hud = new CombatArmyHUD(m_commander.transform, Team == Team.TEAM_FRIEND);
			}
		}
		foreach (Ability passive in m_passiveAbilities)
		{
			// Passives are aimed at the army itself, so their payloads land on their own caster.
			passive.Start(ICO_Commander, this);
		}
		if (HasAITree)
		{
			m_ai.BeginCombat();
		}
		// Also reports the starting status to CombatMgr.
		UpdateHUD();
	}

	/// <summary>
	/// Combat is over for this army, whatever the outcome.
	/// </summary>
	public void EndCombat()
	{
		// Stops movement first, so a finished army no longer steps in Update.
		ClearPath();
		if (HasAITree)
		{
			m_ai.EndCombat();
		}
		if (ICO_OnEndCombat != null)
		{
			ICO_OnEndCombat();
		}
	}

	void Update()
	{
		// The HUD keeps updating even for a dead, stunned or turtled army. Those states skip only
		// movement.
		if (m_hud != null)
		{
			m_hud.Update();
		}
		if (!IsAlive || IsCombatStunned || IsCombatTurtle)
		{
			return;
		}
		// Worked case: speed 4 and a combat delta of 0.02 give a step of 0.08 units this frame.
		float step = ArmySpeed * CombatTimebase.Instance.DeltaTime;
		if (step <= 0f)
		{
			return;
		}
		if (m_moveTarget != null)
		{
			// A dead target ends all movement, including the commander's walk.
			if (!m_moveTarget.IsAlive)
			{
				ClearPath();
				return;
			}
			StepTowards(m_moveTarget.Position + m_moveTargetOffset, step);
		}
		else if (m_path.Count > 0)
		{
			// Worked case: 0.15 from the waypoint with a step of 0.08 leaves 0.07, within the
			// arrival distance, so the waypoint is dropped. When it was the last one, the
			// commander stops.
			if (StepTowards(m_path[0], step))
			{
				m_path.RemoveAt(0);
				if (m_path.Count == 0)
				{
					StopMoving();
				}
			}
		}
		else if (m_marching)
		{
			// The aim point is set twice the step ahead, so MoveTowards takes the full step and
			// the army keeps going. Arrival is ignored here.
			StepTowards(Position + CombatMgr.Instance.GetMarchDirection(Team) * step * 2f, step);
		}
	}

	/// <summary>
	/// True on arrival.
	/// </summary>
	private bool StepTowards(Vector3 destination, float step)
	{
		// The destination takes the army's height, so the army stays level and only horizontal
		// distance counts.
		destination.y = Position.y;
		Vector3 offset = destination - Position;
		// Already there: there is no move and no turn, so the facing is kept.
		if (offset.magnitude <= k_arriveDistance)
		{
			return true;
		}
		Vector3 direction = offset.normalized;
		// MoveTowards never overshoots. The army turns to face its travel, and the commander is
		// given the same position and facing.
		transform.position = Vector3.MoveTowards(Position, destination, step);
		transform.rotation = Quaternion.LookRotation(direction);
		if (m_commander != null)
		{
			m_commander.SetCurrentPosition(Position);
			m_commander.SetCurrentRotation(direction);
		}
		// Arrival is checked again after the step, so reaching a point drops it in the same frame.
		return (destination - Position).magnitude <= k_arriveDistance;
	}

	/// <summary>
	/// False for an army whose AI got no behaviour tree; such an army only does what the commands
	/// tell it.
	/// </summary>
	private bool HasAITree
	{
		get { return m_ai != null && m_ai.MyArmy == this; }
	}

	private void StartMoving()
	{
		if (m_commander != null)
		{
			// The commander gets the speed as it is when the movement starts. Later speed changes
			// do not reach it until the next movement command.
			m_commander.EnabledMove(ArmySpeed);
		}
	}

	private void StopMoving()
	{
		if (m_commander != null)
		{
			m_commander.DisableMove();
		}
	}

	#region movement commands

	public void MovePoint(Vector3 location)
	{
		MovePath(new List<Vector3> { location });
	}

	public void MovePath(List<Vector3> path)
	{
		// Any movement command replaces the previous mode entirely. The points are copied, so
		// later changes to the caller's list have no effect.
		m_marching = false;
		m_moveTarget = null;
		m_path.Clear();
		m_path.AddRange(path);
		StartMoving();
	}

	public void MoveTarget(Army target, Vector3 offset)
	{
		m_marching = false;
		m_path.Clear();
		m_moveTarget = target;
		// The offset is added to the target's position every frame, so the army keeps the same
		// spot relative to a moving target.
		m_moveTargetOffset = offset;
		StartMoving();
	}

	public void March()
	{
		m_path.Clear();
		m_moveTarget = null;
		m_marching = true;
		StartMoving();
	}

	public void MoveTeleport(Vector3 location)
	{
		// The move is instant: movement stops, the height is kept, and the commander is placed
		// inside BeginTeleport and EndTeleport.
		ClearPath();
		location.y = Position.y;
		transform.position = location;
		if (m_commander != null)
		{
			m_commander.BeginTeleport();
			m_commander.SetLocation(location, transform.rotation);
			m_commander.EndTeleport();
		}
	}

	public void ClearPath()
	{
		// StopMoving runs only when something was moving, so repeated clears do not stop the
		// commander twice.
		bool wasMoving = IsMoving;
		m_path.Clear();
		m_moveTarget = null;
		m_marching = false;
		if (wasMoving)
		{
			StopMoving();
		}
	}

	public void SetTargetInfo(Army target, int slotNum, CombatPairType pairType)
	{
		CurrentTarget = target;
		// Only a flank pairing gives a bonus. A new target replaces any bonus that has not been
		// read yet.
		m_flankBonus = pairType == CombatPairType.COMBAT_PAIR_FLANK ? FlankBonus.FLANK_BONUS_FLANK : FlankBonus.FLANK_BONUS_NONE;
	}

	#endregion

	#region combat commands

	/// <summary>
	/// Starts the ability in the slot at the current target; the commander plays it.
	/// </summary>
	public void RunAbility(AbilitySlot slot)
	{
		if (!IsAlive)
		{
			return;
		}
		// Any slot other than AS_Active runs the default ability. When Start returns false, the
		// commander plays nothing and no event is raised.
		if (slot == AbilitySlot.AS_Active)
		{
			if (ActiveAbility != null && ActiveAbility.Start(ICO_Commander, CurrentTarget))
			{
				if (m_commander != null)
				{
					m_commander.StartActiveAbility();
				}
				if (ICO_OnActiveAbilityFired != null)
				{
					ICO_OnActiveAbilityFired();
				}
			}
		}
		else if (DefaultAbility != null && DefaultAbility.Start(ICO_Commander, CurrentTarget))
		{
			if (m_commander != null)
			{
				// Animation speed ratio. For example, a standard cycle of 1.0 and a basic cycle of
				// 0.5 give 2, twice as fast. The floor of 0.01 keeps a zero or negative cycle from
				// dividing by zero.
				m_commander.StartDefaultAbility(Stats.StandardAttackCycleTime / Mathf.Max(Stats.BasicAttackCycleTime, 0.01f));
			}
			if (ICO_OnBasicAbilityFired != null)
			{
				ICO_OnBasicAbilityFired();
			}
		}
	}

	/// <summary>
	/// One hit of a payload behavior: a heal adds health up to the maximum; damage takes it away,
	/// feeds the attacker's life steal, and brings death at zero health.
	/// </summary>
	public void ApplyDamage(int attackerId, string abilityName, string payloadName, string behaviorName, Vector3 attackDirection, Vector3 attackLocation, bool critIfAllowed, FlankBonus flankBonus, bool isProc, int abilityLevel)
	{
		if (!IsAlive)
		{
			return;
		}
		Army attacker = CombatObjMgr.Instance.GetArmy(attackerId);
		AbilityData data = AbilityData.GetAbilityData(abilityName);
		AbilityDataBehavior behavior = AbilityDataBehavior.GetAbilityDataBehavior(behaviorName);
		// An unknown attacker, ability or behavior makes the hit do nothing at all.
		if (attacker == null || data == null || behavior == null)
		{
			return;
		}
		if (CombatCalculator.IsHeal(behavior))
		{
			int heal = CombatCalculator.CalculateHeal(attacker, data, behavior, this, critIfAllowed, flankBonus, isProc, abilityLevel);
			// Healing stops at MaxHp. It records no attacker and plays no hit reaction.
			Stats.CurrentHp = Mathf.Min(Stats.CurrentHp + heal, Stats.MaxHp);
			UpdateHUD();
			return;
		}

		int absorbed;
		int damage = CombatCalculator.CalculateDamage(attacker, data, behavior, this, critIfAllowed, flankBonus, isProc, abilityLevel, out absorbed);
		// The attacker and ability of the last damaging hit stay on record, also after death.
		ICO_LastAttacker = attackerId;
		ICO_LastAttackData = data;
		// Health never drops below zero, whatever the damage.
		Stats.CurrentHp = Mathf.Max(Stats.CurrentHp - damage, 0);
		if (m_hud != null)
		{
			m_hud.AddDefaultDamageNumber(damage.ToString(), Color.white);
		}
		if (m_commander != null)
		{
			m_commander.TakeHit();
		}
		if (onGetHit != null)
		{
			onGetHit();
		}
		if (!string.IsNullOrEmpty(SpecialTakeHitFx))
		{
			FXMgr.PlayFX(SpecialTakeHitFx, ICO_CommanderTargetPoint.position, Quaternion.identity);
		}
		if (!string.IsNullOrEmpty(SpecialTakeHitSound))
		{
			ICO_PlaySoundMedPriority(SpecialTakeHitSound);
		}

		// The cast drops the fraction. For example, 37 damage and a LifeSteal of 0.1 give 3.7, so
		// 3. The heal goes through CommandRunner as a command rather than a direct call.
		int stolen = (int)(damage * attacker.Stats.LifeSteal);
		if (stolen > 0 && attacker.IsAlive)
		{
			CommandRunner.Instance.Run(new CommandArmyTakeLifeSteal(attackerId, stolen));
		}
		UpdateHUD();

		// A dead army returns at the top, so death is started once. Die then sets IsAlive false.
		if (Stats.CurrentHp <= 0)
		{
			// The AI's tree plays the death out; an army without one dies at once.
			if (HasAITree)
			{
				m_ai.Die();
			}
			else
			{
				CombatMgr.Instance.Die(ArmyId);
			}
		}
	}

	public void TakeLifeSteal(int life)
	{
		if (!IsAlive)
		{
			return;
		}
		Stats.CurrentHp = Mathf.Min(Stats.CurrentHp + life, Stats.MaxHp);
		UpdateHUD();
	}

	/// <summary>
	/// The buff's stat change, worked out from its behavior and the caster, holds until the buff is
	/// removed.
	/// </summary>
	public void ApplyBuff(int buffId, int attackerId, string abilityName, string behaviorName)
	{
		Army attacker = CombatObjMgr.Instance.GetArmy(attackerId);
		AbilityData data = AbilityData.GetAbilityData(abilityName);
		AbilityDataBehavior behavior = AbilityDataBehavior.GetAbilityDataBehavior(behaviorName);
		if (attacker == null || data == null || behavior == null)
		{
			return;
		}
		// The amount is worked out once, when the buff is applied. The duration comes from the
		// caster's level in the ability, which is 0 when the caster lacks it.
		float amount = CombatCalculator.CalculateBuff(attacker, this, data, behavior);
		float duration = behavior.GetBuffDuration(attacker.ICO_GetAbilityLevel(abilityName));
		Stats.RegisterBuff(buffId, new ArmyStats.BuffInfo(attackerId, abilityName, behaviorName, false), behavior.BuffStat, amount, duration);
		UpdateHUD();
	}

	public void RemoveBuff(int buffId)
	{
		// The stats lose the change first, then the buff object is disabled if BuffManager still
		// has it.
		Stats.UnregisterBuff(buffId);
		Buff buff = BuffManager.Instance.GetBuff(buffId);
		if (buff != null)
		{
			buff.OnDisable();
		}
		UpdateHUD();
	}

	public void StunArmy(bool activate)
	{
		// These guards keep BeginStun and EndStun paired: a stun is ignored when the army is
		// immune or already stunned, and ending one does nothing unless a stun is on.
		if (activate && (ImmuneToStun || IsCombatStunned))
		{
			return;
		}
		if (!activate && !IsCombatStunned)
		{
			return;
		}
		IsCombatStunned = activate;
		if (activate)
		{
			// The previous movement is dropped and does not resume when the stun ends. A new
			// command is needed.
			ClearPath();
			if (m_commander != null)
			{
				m_commander.BeginStun();
			}
			if (onStunBegin != null)
			{
				onStunBegin();
			}
		}
		else
		{
			if (m_commander != null)
			{
				m_commander.EndStun();
			}
			if (onStunEnd != null)
			{
				onStunEnd();
			}
		}
	}

	/// <summary>
	/// The army holds still and guards for as long as a turtle buff is on it.
	/// </summary>
	public void TurtleArmy()
	{
		// Acts only when the stats' turtle flag differs from the army's state, so it can be called
		// after any change of buffs.
		bool turtle = Stats.IsTurtle;
		if (turtle == IsCombatTurtle)
		{
			return;
		}
		IsCombatTurtle = turtle;
		if (turtle)
		{
			ClearPath();
			if (m_commander != null)
			{
				m_commander.BeginTurtle();
			}
		}
		else if (m_commander != null)
		{
			m_commander.EndTurtle();
		}
	}

	public void Die()
	{
		if (!IsAlive)
		{
			return;
		}
		// IsAlive turns false first, so damage, life steal and a second Die arriving during the
		// steps below are ignored.
		IsAlive = false;
		ClearPath();
		if (DefaultAbility != null)
		{
			DefaultAbility.Cancel();
		}
		if (ActiveAbility != null)
		{
			ActiveAbility.Cancel();
		}
		if (m_commander != null)
		{
			m_commander.Die();
		}
		foreach (Soldier soldier in m_soldiers)
		{
			soldier.Die();
		}
		if (HasAITree)
		{
			m_ai.HasDied();
		}
		if (onDeath != null)
		{
			onDeath(UnitType.ToString());
		}
		if (m_onDeath != null)
		{
			m_onDeath(this);
		}
		// CombatMgr hears of the death last, after the army and all listeners are updated.
		CombatMgr.Instance.OnArmyDied(this);
	}

	public void Victory()
	{
		if (!IsAlive)
		{
			return;
		}
		ClearPath();
		if (m_commander != null)
		{
			m_commander.Victory();
		}
		foreach (Soldier soldier in m_soldiers)
		{
			soldier.Victory();
		}
		// m_ai is set by Init, which must have run first.
		m_ai.HasVictory();
		if (onVictory != null)
		{
			onVictory();
		}
	}

	public void OnThrowSoldierHit(Soldier soldier)
	{
		if (onThrowEnd != null)
		{
			onThrowEnd();
		}
	}

	public void PlayMovementSound(string soundName)
	{
		if (onMovementSound != null)
		{
			onMovementSound(soundName);
		}
	}

	/// <summary>
	/// The HUD exists only from BeginCombat on, but CombatMgr hears of every status change.
	/// </summary>
	private void UpdateHUD()
	{
		if (m_hud != null)
		{
			m_hud.ModifyHP(Stats.CurrentHp, Stats.MaxHp, Stats.ExtendHp);
		}
		CombatMgr.Instance.OnArmyStatusChanged(this);
	}

	void OnDestroy()
	{
		if (m_hud != null)
		{
			// The HUD is not a component, so it is disposed here with the army.
			m_hud.Dispose();
			m_hud = null;
		}
	}

	#endregion

	#region ICombatObject

	/// <summary>
	/// Set only by damaging hits, never by heals.
	/// </summary>
	public int ICO_LastAttacker { get; private set; }

	public AbilityData ICO_LastAttackData { get; private set; }

	public string ICO_Name
	{
		get { return Name; }
	}

	public GameObject ICO_GameObject
	{
		get { return gameObject; }
	}

	public int ICO_Id
	{
		get { return ArmyId; }
	}

	public Team ICO_Team
	{
		get { return Team; }
	}

	public ArmyStats ICO_Stats
	{
		get { return Stats; }
	}

	public ArmyStatsCombat ICO_CombatStats
	{
		get { return CombatStats; }
	}

	/// <summary>
	/// The flank bonus of the current target, given once: reading it clears it.
	/// </summary>
	public FlankBonus ICO_FlankBonusClear
	{
		get
		{
			// A second read in a row gives FLANK_BONUS_NONE, so the bonus applies to one attack
			// only.
			FlankBonus bonus = m_flankBonus;
			m_flankBonus = FlankBonus.FLANK_BONUS_NONE;
			return bonus;
		}
	}

	public Transform ICO_Transform
	{
		get { return transform; }
	}

	public Vector3 ICO_Position
	{
		get { return Position; }
	}

	public Vector3 ICO_Center
	{
		get { return Position; }
	}

	public Vector3 ICO_ArmyForwardCenter
	{
		get { return Position + Forward * (width / 2f); }
	}

	public float ICO_ArmyWidth
	{
		get { return width; }
	}

	public bool ICO_IsAlive
	{
		get { return IsAlive; }
	}

	public int ICO_DeployRow
	{
		get { return DeployRow; }
	}

	public int ICO_DeployCol
	{
		get { return DeployColumn; }
	}

	public IAbilitySoldierQuery ICO_Commander
	{
		get { return m_commander; }
	}

	public Transform ICO_Commander_Transform
	{
		// Without a commander, these transforms fall back to the army's own.
		get { return m_commander != null ? m_commander.transform : transform; }
	}

	public Transform ICO_CommanderTargetPoint
	{
		get { return m_commander != null ? m_commander.IASQ_TargetPoint : transform; }
	}

	public Transform ICO_Commander_PresentationFocusPoint
	{
		get { return m_commander != null ? m_commander.IASQ_PresentationFocusPoint : transform; }
	}

	public IList<Soldier> ICO_Soldiers
	{
		get { return m_soldiers; }
	}

	/// <summary>
	/// A living soldier's target point, or the commander's when none is left.
	/// </summary>
	public Transform ICO_RandomSoldierTargetPoint
	{
		get
		{
			// A soldier counts as living while its object is active. Range with ints excludes the
			// upper bound, so any living soldier may be picked.
			List<Soldier> living = m_soldiers.FindAll(s => s != null && s.gameObject.activeSelf);
			return living.Count > 0 ? living[UnityEngine.Random.Range(0, living.Count)].IASQ_TargetPoint : ICO_CommanderTargetPoint;
		}
	}

	public void ICO_PlaySoundLowPriority(string soundName)
	{
		if (onArmySound != null)
		{
			onArmySound(soundName);
		}
	}

	/// <summary>
	/// Low and medium priority both raise onArmySound. Only high priority goes to onMagicSound.
	/// </summary>
	public void ICO_PlaySoundMedPriority(string soundName)
	{
		if (onArmySound != null)
		{
			onArmySound(soundName);
		}
	}

	public void ICO_PlaySoundHighPriority(string soundName)
	{
		if (onMagicSound != null)
		{
			onMagicSound(soundName);
		}
	}

	public void ICO_PlayGetHitSound()
	{
		if (onGetHit != null)
		{
			onGetHit();
		}
	}

	public bool ICO_LogCombat
	{
		get { return LogCombat; }
	}

	/// <summary>
	/// The hero's level in the ability, 0 for an ability the hero does not have.
	/// </summary>
	public int ICO_GetAbilityLevel(string abilityName)
	{
		// The ability is found by its first slot in the hero's list. A slot beyond the level list
		// gives 0. For example, slot 2 with levels [1, 3] gives 0.
		int slot = Array.IndexOf(MyHero.Def.ability, abilityName);
		return slot >= 0 && slot < MyHero.info.abilityLevels.Count ? MyHero.info.abilityLevels[slot] : 0;
	}

	public bool ICO_ImmuneToStun
	{
		get { return ImmuneToStun; }
	}

	public void ICO_AddBuffText(string inText)
	{
		if (m_hud != null)
		{
			m_hud.AddBuffText(inText, Color.white, false);
		}
	}

	public void ICO_AddBuffIndicatorIcon(UICombatBuffInfo info)
	{
		if (m_hud != null)
		{
			m_hud.AddBuff(info);
		}
	}

	public void ICO_RemoveBuffIndicatorIcon(int buffId)
	{
		if (m_hud != null)
		{
			m_hud.RemoveBuff(buffId);
		}
	}

	#endregion

	#region deploy

	public int DeployRow
	{
		// Rows run along y and columns along x, as in CreateDeployAbility's offsets.
		get { return OccupyOrigin.y; }
	}

	public int DeployColumn
	{
		get { return OccupyOrigin.x; }
	}

	public bool CanDeployMove { get; private set; }

	public bool IsHighlighted { get; set; }

	public bool IsPositionValid { get; set; }

	public Color OccupierColor
	{
		get { return IsPositionValid ? Color.white : Color.red; }
	}

	public DeployGridPosition OccupyOrigin { get; set; }

	public ICollection<DeployGridPosition> OccupyOffsets
	{
		get { return k_singleCell; }
	}

	public Vector3 OccupierWorldPosition
	{
		// Write only. It moves the army and places the commander with it, keeping the current
		// rotation.
		set
		{
			transform.position = value;
			if (m_commander != null)
			{
				m_commander.SetLocation(value, transform.rotation);
			}
		}
	}

	public Renderer OccupierIndicator { get; set; }

	public bool CanSwap
	{
		get { return CanDeployMove; }
	}

	/// <summary>
	/// The player's armies may be moved on the grid until combat begins.
	/// </summary>
	public void PlaceOnGrid(DeployGridPosition origin, bool movable)
	{
		OccupyOrigin = origin;
		CanDeployMove = movable;
		// The AI is told whether the army is still in deploy, so m_ai must exist from Init.
		m_ai.InDeploy = movable;
	}

	public void PlayDropFXs()
	{
		// Needs both a deploy ability and a deploy area.
		if (DeployAbility != null && DeployMgr.Instance.armyDeployArea != null)
		{
			DeployAbility.PlayConfirmFXs(DeployMgr.Instance.armyDeployArea, OccupyOrigin);
		}
	}

	public void InitializeAbilityText(IList<DeployAbilityIndicator> indicators)
	{
		m_deployTextMgr.InitializeIndicators(indicators);
	}

	public void UpdateAbilityText(IList<DeployAbilityIndicator> indicators)
	{
		// The indicator state is taken even without a HUD. With one, new texts show green and
		// removed ones red.
		m_deployTextMgr.UpdateIndicators(indicators);
		if (m_hud == null)
		{
			return;
		}
		foreach (string text in m_deployTextMgr.GetAddedStrings())
		{
			m_hud.AddDeployText(text, Color.green);
		}
		foreach (string text in m_deployTextMgr.GetDeletionStrings())
		{
			m_hud.AddDeployText(text, Color.red);
		}
	}

	#endregion

	#region IArmySoundEvents

	public string ArmySizeName
	{
		get { return CombatMgr.Instance.GetArmySoundSize(GetNumTroops()); }
	}

	public int GetNumMovingTroops()
	{
		return IsMoving ? GetNumTroops() : 0;
	}

	public bool IsArmyMoving()
	{
		return IsMoving;
	}

	public int GetNumTroops()
	{
		// Every soldier in the list counts, plus one while the army is alive. For example, five
		// soldiers and a living army give 6.
		return m_soldiers.Count + (IsAlive ? 1 : 0);
	}

	#endregion
}
