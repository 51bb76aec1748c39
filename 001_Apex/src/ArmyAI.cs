/*
 * Drives one army's combat AI by owning a Behavior Designer tree and feeding it the army's
 * targeting and ability state. Initialize must run first: it binds the Army, creates the tree with
 * its blackboard paused, and registers a path blocker. BeginCombat unpauses the tree and sets the
 * running flag. While running and combat is not paused, Update ticks the interlude timer, pulls
 * the current target from TargetMgr, and sets the ability's AI target flag. Before combat, while
 * InDeploy is set, it redraws the deploy path or projectile preview instead. Retreat, Die, Victory
 * and TriggerActiveAbility only send tree events, while HasDied, HasVictory and HasRetreat clear
 * the running flag.
 */
using UnityEngine;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using net.velmevel.proto;

public class ArmyAI : MonoBehaviour
{
	// blackboard keys
	private static readonly string k_myAI = "MyAI";
	/// <summary>
	/// Blackboard variable names and event names; they must match the names used inside the
	/// external behavior tree.
	/// </summary>
	private static readonly string k_pause = "Pause";
	private static readonly string k_triggerActiveAbility =  "TriggerActiveAbility";
	private static readonly string k_triggerRetreat =  "TriggerRetreat";
	private static readonly string k_triggerDeath =  "TriggerDeath";
	private static readonly string k_triggerVictory =  "TriggerVictory";

	public Army MyArmy { get; private set; }

	void Awake()
	{
		// Every flag starts false, so callers that need one set it after the component is added.
		Dummy = false;
		DeployFrontClear = false;
		HideIndicators = false;
		IgnoresMarch = false;
		MarchInPlace = false;

		InDeploy = false;
		AmbushLock = false;
		DisableSearch = false;
	}

	// Use this for initialization
	void Start ()
	{
		TargetMgr.Instance.Register(this);
	}

	// Update is called once per frame
	void Update ()
	{
		// Combat updates replace deploy updates, and the return keeps both from running in the
		// same frame.
		if (m_running && !CombatTimebase.Instance.CombatPaused)
		{
			UpdateInterlude();
			UpdateTargetInfo();
			UpdateActiveAbilityStatus();
			return;
		}

		if (InDeploy)
		{
			if (!HideIndicators)
			{
				UpdateDeployIndicators();
			}
		}
	}

	/// <summary>
	/// Reading reports whether the pulse timer is still above zero; writing true reloads it with
	/// k_pulseTargetIndicatorTime and writing false clears it.
	/// </summary>
	public bool PulseIndicator
	{
		get
		{
			return m_pulseTargetIndicatorTimer > 0.0f;
		}
		set
		{
			if (value)
			{
				m_pulseTargetIndicatorTimer = k_pulseTargetIndicatorTime;
			}
			else
			{
				m_pulseTargetIndicatorTimer = 0.0f;
			}
		}
	}

	private void UpdateDeployIndicators()
	{
		if (IsRanged)
		{
			UpdateDeployRangedIndicator();
		}
		else
		{
			UpdateDeployMeleeIndicator();
		}
	}

	private void UpdateDeployMeleeIndicator()
	{
		// Builds a four-point path: the army, its deploy cell, the target's slot, and a point 3
		// units past the slot toward the target. Every case that does not return falls through to
		// hide the path.
		if (MyArmy.DeployGamePath != null)
		{
			if (MyArmy.IsPositionValid)
			{
				Vector3 offsetDir = Vector3.zero;

				TargetInfo targetInfo = TargetMgr.Instance.GetDeployTargetFor(this);
				if (targetInfo != null)
				{
					if (targetInfo.Target.MyArmy.IsPositionValid)
					{
						// The path counts as changed unless the previous preview had the same
						// target and slot, and only a changed path gets the extra lift.
						bool dirtyPath = true;
						if (m_prevTargetInfo != null &&
							m_prevTargetInfo.Target == targetInfo.Target &&
							m_prevTargetInfo.SlotNum == targetInfo.SlotNum)
						{
							dirtyPath = false;
						}
						m_prevTargetInfo = targetInfo;

						MyArmy.DeployGamePath.gameObject.SetActive(true);

						Vector3 slotPos = TargetMgr.Instance.GetSlotPosition(targetInfo.Target, targetInfo.SlotNum);

						DeployGridPosition targetRelPos = CombatMgr.Instance.GetDeployRelativePos(targetInfo.Target.MyArmy.Team, slotPos);

						Vector3 deployPos;
						// For slot 1 the deploy point stays on this team's grid, at the target's
						// row and this army's own column, and the whole path moves 1 unit sideways
						// (the march direction rotated -90 degrees about up).
						if (targetInfo.SlotNum == 1)
						{
							deployPos = CombatMgr.Instance.GetDeployPosFor(MyArmy.Team, targetRelPos.y, MyArmy.DeployColumn);

							Vector3 marchDir = CombatMgr.Instance.GetMarchDirection(MyArmy.Team);
							offsetDir = Quaternion.AngleAxis(-90.0f, Vector3.up) * marchDir * 1.0f;

						}
						else
						{
							// Other slots take the deploy point from the target team's grid, using
							// this army's DeployRow and the target's x.
							deployPos = CombatMgr.Instance.GetDeployPosFor(targetInfo.Target.MyArmy.Team, MyArmy.DeployRow, targetRelPos.x);
						}

						// The end point is 3 units from the slot along the slot-to-target
						// direction.
						Vector3 approachDir = (targetInfo.Target.Position - slotPos).normalized;
						Vector3 healthSlotPos = slotPos + approachDir * 3.0f;

						Vector3[] points = new Vector3[4];
						points[0] = this.Position + offsetDir;
						points[1] = deployPos + offsetDir;
						points[2] = slotPos + offsetDir;
						points[3] = healthSlotPos + offsetDir;

						float extraLift = 0.0f;
						// The lift is 160 when ArmySpeed is above 6.5 and 100 otherwise; an
						// unchanged path gets 0.
						if (dirtyPath)
						{
							float speed = MyArmy.ArmySpeed;
							if (speed > 6.5f)
							{
								extraLift = 160.0f;
							}
							else
							{
								extraLift = 100.0f;
							}
						}

						GamePath.EndStyle gpStyle = GamePath.EndStyle.Normal;
						if (targetInfo.BonusType == CombatPairType.COMBAT_PAIR_FLANK)
						{
							gpStyle = GamePath.EndStyle.Flanking;
						}

						MyArmy.DeployGamePath.Set(points, gpStyle, extraLift);
						return;
					}
				}
				else
				{
					// With no deploy target, a clear path gets a straight preview 32 units along
					// the march direction with lift 50; otherwise the path is hidden below.
					m_prevTargetInfo = null;

					if (TargetMgr.Instance.IsClearPath(this))
					{
						MyArmy.DeployGamePath.gameObject.SetActive(true);

						Vector3 pos = MyArmy.Position;
						Vector3 marchDir = CombatMgr.Instance.GetMarchDirection(MyArmy.Team);

						Vector3 healthSlotPos = pos + marchDir * 32.0f;

						MyArmy.DeployGamePath.Set(pos, healthSlotPos, GamePath.EndStyle.Normal, 50.0f);
						return;
					}
				}
			}

			MyArmy.DeployGamePath.gameObject.SetActive(false);
		}
	}

	private void UpdateDeployRangedIndicator()
	{
		if (MyArmy.DeployGameProjectile != null)
		{
			if (MyArmy.IsPositionValid)
			{
				TargetInfo targetInfo = TargetMgr.Instance.GetDeployTargetFor(this);
				if (targetInfo != null && targetInfo.Target.MyArmy.IsPositionValid)
				{
					MyArmy.DeployGameProjectile.gameObject.SetActive(true);

					Vector3 start = MyArmy.Position;
					Vector3 end = targetInfo.Target.Position;

					// The arc ends 3 units short of the target along the approach direction. That
					// direction uses the grid-aligned Position, but the start point uses the raw
					// army position.
					Vector3 approachDir = (targetInfo.Target.Position - this.Position).normalized;
					Vector3 healthSlotPos = end - approachDir * 3.0f;

					MyArmy.DeployGameProjectile.Set(start, healthSlotPos, false);
					return;
				}
			}

			MyArmy.DeployGameProjectile.gameObject.SetActive(false);
		}
	}

	void OnDestroy()
	{
		// Cleanup is skipped while the game quits, and each manager is touched only if its
		// singleton still exists.
		if (GameCore.IsQuiting)
		{
			return;
		}

		if (TargetMgr.Exists)
		{
			TargetMgr.Instance.UnRegister(this);
		}

		if (PathFinder.Exists)
		{
			PathFinder.Instance.UnRegisterBlocker(MyArmy.gameObject);
		}
	}

	public bool DeployFrontClear { get; set; }

	/// <summary>
	/// IgnoresMarch forces this to false whatever value was stored.
	/// </summary>
	public bool MarchPhase
	{
		get
		{
			return m_marchPhase && !IgnoresMarch;
		}
		set
		{
			m_marchPhase = value;
		}
	}

	public bool IgnoresMarch { get; set; }

	public bool MarchInPlace { get; set; }

	public bool AmbushLock { get; set; }

	public bool HideIndicators { get; set; }

	public bool InDeploy { get; set; }

	public bool DisableSearch { get; set; }

	public bool IsRanged
	{
		get
		{
			return MyArmy.IsRanged;
		}
	}

	public bool HasHP
	{
		get
		{
			return MyArmy.Stats.CurrentHp > 0;
		}
	}

	/// <summary>
	/// Replaces any tree made by an earlier call, so calling it again rebinds the army rather than
	/// adding a second tree. The tree restarts when it completes and begins paused until
	/// BeginCombat.
	/// </summary>
	public BehaviorTree Initialize(ExternalBehaviorTree ebt, Army army)
	{
		MyArmy = army;

		if (myBehaviorTree != null)
		{
			Object.Destroy(myBehaviorTree);
		}

		myBehaviorTree = this.gameObject.AddComponent<BehaviorTree>();
		myBehaviorTree.ExternalBehavior = ebt;
		myBehaviorTree.RestartWhenComplete = true;

		myBehaviorTree.SetVariableValue(k_myAI, this);
		myBehaviorTree.SetVariableValue(k_pause, true);

		PathFinder.Instance.RegisterBlocker(MyArmy.gameObject, MyArmy.PathAttributes);

		return myBehaviorTree;
	}

	public void BeginCombat()
	{
		m_running = true;

		// A Dummy army is marked running and blocks paths, but its tree stays paused.
		if (!Dummy)
		{
			myBehaviorTree.SetVariableValue(k_pause, false);
		}

		PathFinder.Instance.EnableBlocker(MyArmy.gameObject);
	}

	public void EndCombat()
	{
		myBehaviorTree.SetVariableValue(k_pause, true);
	}

	public Ability DefaultAbility
	{
		get
		{
			return MyArmy.DefaultAbility;
		}
	}

	/// <summary>
	/// Before combat the position snaps to the team's deploy grid; once running it is the live army
	/// position.
	/// </summary>
	public Vector3 Position
	{
		get
		{
			if (IsRunning())
			{
				return MyArmy.Position;
			}
			else
			{
				return CombatMgr.Instance.GetGridAlignPos(MyArmy.Position, MyArmy.Team);
			}
		}
	}

	public void PursueRetarget()
	{
	}

	/// <summary>
	/// These four calls do nothing before Initialize has created the tree.
	/// </summary>
	public void TriggerActiveAbility()
	{
		if (myBehaviorTree == null)
		{
			return;
		}

		myBehaviorTree.SendEvent(k_triggerActiveAbility);
	}

	public void Retreat()
	{
		if (myBehaviorTree == null)
		{
			return;
		}

		myBehaviorTree.SendEvent(k_triggerRetreat);
	}

	public void Die()
	{
		if (myBehaviorTree == null)
		{
			return;
		}

		myBehaviorTree.SendEvent(k_triggerDeath);
	}

	public void Victory()
	{
		if (myBehaviorTree == null)
		{
			return;
		}

		myBehaviorTree.SendEvent(k_triggerVictory);
	}

	/// <summary>
	/// Unlike the victory and retreat handlers, death also leaves targeting and path blocking.
	/// </summary>
	public void HasDied()
	{
		m_running = false;
		TargetMgr.Instance.UnRegister(this);
		PathFinder.Instance.UnRegisterBlocker(MyArmy.gameObject);
	}

	public bool Dummy { get; set; }

	public void HasVictory()
	{
		m_running = false;
	}

	public void HasRetreat()
	{
		m_running = false;
	}

	public bool IsRunning()
	{
		return m_running;
	}

	/// <summary>
	/// The timer runs on combat time, and only from Update while running and unpaused, so a combat
	/// pause also freezes interludes.
	/// </summary>
	public void UpdateInterlude()
	{
		if (m_interludeTimer > 0.0f)
		{
			m_interludeTimer -= CombatTimebase.Instance.DeltaTime;
		}
	}

	public bool IsInterlude
	{
		get
		{
			return m_interludeTimer > 0.0f;
		}
	}

	public void StartInterlude()
	{
		m_interludeTimer = k_interludeTime;
	}

	/// <summary>
	/// The AI target flag is written only while the ability is ready, and a flag set earlier stays
	/// as it was while the ability recharges.
	/// </summary>
	private void UpdateActiveAbilityStatus()
	{
		Ability ability = MyArmy.ActiveAbility;
		if (ability == null)
		{
			return;
		}

		if (ability.IsReady())
		{
			if (ability.AbilityData.RequiresTarget)
			{
				bool hasTarget = false;

				if (CurrentTarget != null)
				{
					if (ability.AbilityData.BehaviorType == AbilityBehaviorType.ABT_Active)
					{
						Vector3 targetPosition = TargetMgr.Instance.GetSlotPosition(CurrentTarget.Target, CurrentTarget.SlotNum);

						// The range is attack range plus the move and active tolerances, measured
						// from this army to the target's slot position rather than to the target
						// itself.
						float range = MyArmy.Stats.AttackRange + CombatMgr.k_moveRangeTolerance + CombatMgr.k_activeRangeTolerance;
						if (CombatMgr.IsWithinRange(Position, targetPosition, range))
						{
							hasTarget = true;
						}
					}
				}

				ability.AiHasTarget = hasTarget;
			}
			else
			{
				ability.AiHasTarget = false;
			}
		}
	}

	public TargetInfo CurrentTarget { get; private set; }

	/// <summary>
	/// Search is requested unless DisableSearch is set. A target whose army is no longer alive
	/// counts as no target.
	/// </summary>
	private void UpdateTargetInfo()
	{
		TargetInfo newInfo = TargetMgr.Instance.GetTargetFor(this, !DisableSearch);
		if (!ReferenceEquals(newInfo, null))
		{
			if (newInfo.Target != null)
			{
				if (!newInfo.Target.MyArmy.IsAlive)
				{
					newInfo = null;
				}
			}
		}

		bool hasChanged = false;

		if (CurrentTarget != newInfo)
		{
			hasChanged = true;
		}
		else
		{
			if (newInfo != null)
			{
				// if target is not the same or slotnumber not the same
				if (newInfo.Target != CurrentTarget.Target || newInfo.SlotNum != CurrentTarget.SlotNum || newInfo.BonusType != CurrentTarget.BonusType)
				{
					hasChanged = true;
				}
			}
		}

		// CombatMgr is told only on change, and a null target is reported as army id 0, slot 0,
		// COMBAT_PAIR_NONE.
		if (hasChanged)
		{
			CurrentTarget = newInfo;

			if (CurrentTarget != null)
			{
				CombatMgr.Instance.SetArmyTarget(MyArmy.ArmyId, CurrentTarget.Target.MyArmy.ArmyId, CurrentTarget.SlotNum, CurrentTarget.BonusType);
			}
			else
			{
				CombatMgr.Instance.SetArmyTarget(MyArmy.ArmyId, 0, 0, CombatPairType.COMBAT_PAIR_NONE);
			}
		}
	}

	// indicator vars
	private readonly float k_pulseTargetIndicatorTime = 2.0f;
	private float m_pulseTargetIndicatorTimer;

	// combat target management
	private TargetInfo m_prevTargetInfo;

	private BehaviorTree myBehaviorTree;

	// combat vars
	private bool m_marchPhase;

	/// <summary>
	/// Set only by BeginCombat and cleared by the HasDied, HasVictory and HasRetreat handlers; it
	/// gates combat updates and Position's grid alignment.
	/// </summary>
	private bool m_running;

	// attack interludes
	private readonly float k_interludeTime = 0.25f;
	/// <summary>
	/// Counts down from k_interludeTime (0.25 s); IsInterlude holds while it is above zero.
	/// </summary>
	private float m_interludeTimer;
}
