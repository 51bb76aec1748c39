/*
 * A mover that takes a ranged army to a spot from which it can shoot its current target, driven by
 * a small state machine. The army first tries to line up along the march axis, then across it,
 * then heads straight at the target. When a ranged army blocks the line of sight, it follows a
 * path from TargetPather until the line clears. Update only watches for a changed target or for
 * reaching move range, and kicks the machine out of the none state.
 */
using UnityEngine;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using Apex.PathFinding;

public partial class AiActionMoveLosRanged : IAiActionMoveLos
{
	ArmyAI ai;
	TargetInfo trackedTarget = null;
	SimpleStateMachine stateMachine;
	float moveRange;
	float attackRange;
	bool hasPath = false;
	Path path = null;
	Vector3 marchDirection = Vector3.forward;
	/// <summary>
	/// The side direction is the march direction turned 90 degrees about the up axis; the two give
	/// the lines the horizontal and vertical states try.
	/// </summary>
	Vector3 sideDirection = Vector3.forward;
	Vector3 moveDirection = Vector3.forward;
	Vector3 moveTarget = Vector3.zero;
	readonly string stateNone = j.StringTable.Get(35810);
	readonly string stateHorizontal = j.StringTable.Get(38335);
	readonly string stateVertical = j.StringTable.Get(38364);
	readonly string stateDirect = j.StringTable.Get(38389);
	readonly string stateMoveToTarget = j.StringTable.Get(38410);

	public AiActionMoveLosRanged(ArmyAI inAi)
	{
		ai = inAi;
		InitStateMachine();
		marchDirection = CombatMgr.Instance.GetMarchDirection(inAi.MyArmy.Team);
		sideDirection = Quaternion.AngleAxis(90f, Vector3.up) * marchDirection;
	}

	public bool Start()
	{
		trackedTarget = ai.CurrentTarget;

		stateMachine.Transition(stateNone);
		hasPath = false;
		attackRange = ai.MyArmy.Stats.AttackRange;
		// Move range, attack range plus the move tolerance, decides success in Update, while the
		// projection checks use the bare attack range.
		moveRange = attackRange + CombatMgr.k_moveRangeTolerance;

		return true;
	}

	public TaskStatus Update()
	{
		TargetInfo target = ai.CurrentTarget;
		// A target different from the one tracked at start fails the move; a null tracked target
		// adopts whatever target the AI has now.
		if (target == null || (trackedTarget != null && target != trackedTarget))
		{
			trackedTarget = null;
			stateMachine.Transition(stateNone);
			return TaskStatus.Failure;
		}

		trackedTarget = target;

		//		Range check exit condition
		if (CombatMgr.IsWithinRange(ai.Position, trackedTarget.Target.Position, moveRange))
		{
			stateMachine.Transition(stateNone);
			return TaskStatus.Success;
		}

		// Only the none state is kicked, so a state that falls back to none restarts from the
		// horizontal state on the next Update, with lines recomputed from the army's new position.
		if (stateMachine.State == stateNone)
		{
			stateMachine.Transition(stateHorizontal);
		}

		return TaskStatus.Running;
	}
	
	public void End()
	{
		stateMachine.Transition(stateNone);

		if(hasPath)
		{
			CombatMgr.Instance.ClearPath(ai.MyArmy.ArmyId);
		}
	}

	bool IsLosBlocked()
	{
		Army blocker = null;
		if (TargetMgr.Instance.IsBlockedLOS(ai.MyArmy.Position, moveDirection, ai.MyArmy.Width + 1f, ai.MyArmy.Width / 2f, out blocker))
		{
			if (blocker != null)
			{
				// A melee blocker does not count as blocking; a ranged blocker, or a blocked
				// result with no blocker given, does.
				if (!blocker.IsRanged)
				{
					return false;
				}
			}
			return true;
		}

		return false;
	}

	void InitStateMachine()
	{
		stateMachine = SimpleStateMachine.CreateSSM(ai.gameObject, j.StringTable.Get(38267));

		SimpleState ssmStateNone = new SimpleState(stateNone);
		stateMachine.AddState(ssmStateNone);

		SimpleState ssmStateHorizontal = new SimpleState(stateHorizontal);
		ssmStateHorizontal.onEntry = EnterHorizontal;
		ssmStateHorizontal.onUpdate = OnUpdateHorizontal;
		ssmStateHorizontal.onExit = ExitHorizontal;
		stateMachine.AddState(ssmStateHorizontal);

		SimpleState ssmStateVertical = new SimpleState(stateVertical);
		ssmStateVertical.onEntry = EnterVertical;
		ssmStateVertical.onUpdate = OnUpdateVertical;
		ssmStateVertical.onExit = ExitVertical;
		stateMachine.AddState(ssmStateVertical);

		SimpleState ssmStateDirect = new SimpleState(stateDirect);
		ssmStateDirect.onEntry = EnterDirect;
		ssmStateDirect.onUpdate = OnUpdateDirect;
		ssmStateDirect.onExit = ExitDirect;
		stateMachine.AddState(ssmStateDirect);

		SimpleState ssmStateMoveToTarget = new SimpleState(stateMoveToTarget);
		ssmStateMoveToTarget.onEntry = EnterMoveToTarget;
		ssmStateMoveToTarget.onUpdate = OnUpdateAvoid;
		ssmStateMoveToTarget.onExit = ExitMoveToTarget;
		stateMachine.AddState(ssmStateMoveToTarget);
	}

	void EnterHorizontal(string stateName)
	{
		Vector3 myPosition = ai.Position;
		Vector3 position2 = trackedTarget.Target.Position;

		// Picks the march direction or its reverse, whichever points toward the target, and aims
		// at the target's projection onto that line.
		if (OUtility.IsForwardOf(myPosition, marchDirection, position2))
		{
			moveDirection = marchDirection;
		}
		else
		{
			moveDirection = -marchDirection;
		}

		moveTarget = Math3d.ProjectPointOnLine(myPosition, moveDirection, position2);

		// The army moves to the projected point only if that point is within attack range of the
		// target and the way is clear; otherwise the vertical line is tried. With attack range 10,
		// a target 6 off the line projects to a point 6 away, which is in range.
		if (IsProjectionInRange())
		{
			if (!IsLosBlocked())
			{
				CombatMgr.Instance.MoveToPoint(ai.MyArmy.ArmyId, moveTarget);
			}
			else
			{
				stateMachine.Transition(stateVertical);
			}
		}
		else
		{
			stateMachine.Transition(stateVertical);
		}
	}

	void OnUpdateHorizontal()
	{
		if (IsLosBlocked())
		{
			stateMachine.Transition(stateMoveToTarget);
		}
		else if (!IsProjectionInRange())
		{
			stateMachine.Transition(stateNone);
		}
	}

	bool IsProjectionInRange()
	{
		float distance = (moveTarget - trackedTarget.Target.Position).magnitude;
		
		if (distance <= attackRange)
		{
			return true;
		}
		return false;
	}

	void ExitHorizontal(string stateName)
	{
	}

	void EnterVertical(string stateName)
	{
		Vector3 myPosition = ai.Position;
		Vector3 position2 = trackedTarget.Target.Position;

		if (OUtility.IsForwardOf(myPosition, sideDirection, position2))
		{
			moveDirection = sideDirection;
		}
		else
		{
			moveDirection = -sideDirection;
		}

		moveTarget = Math3d.ProjectPointOnLine(myPosition, moveDirection, position2);

		// This is the same test as the horizontal state, but a failure here moves on to the direct
		// state.
		if (IsProjectionInRange())
		{
			if (!IsLosBlocked())
			{
				CombatMgr.Instance.MoveToPoint(ai.MyArmy.ArmyId, moveTarget);
			}
			else
			{
				stateMachine.Transition(stateDirect);
			}
		}
		else
		{
			stateMachine.Transition(stateDirect);
		}
	}
	
	void OnUpdateVertical()
	{
		if (IsLosBlocked())
		{
			stateMachine.Transition(stateMoveToTarget);
		}
		else if (!IsProjectionInRange())
		{
			stateMachine.Transition(stateNone);
		}
	}
	
	void ExitVertical(string stateName)
	{
	}

	void EnterDirect(string stateName)
	{
		Vector3 myPosition = ai.Position;
		Vector3 position = trackedTarget.Target.Position;
		
		// The direct state aims at the target itself, so there is no projection check; only a
		// blocked line sends it to path around.
		moveDirection = (position - myPosition).normalized;
		moveTarget = position;

		if (!IsLosBlocked())
		{
			CombatMgr.Instance.MoveToPoint(ai.MyArmy.ArmyId, moveTarget);
		}
		else
		{
			stateMachine.Transition(stateMoveToTarget);
		}
	}

	void OnUpdateDirect()
	{
		if (IsLosBlocked())
		{
			stateMachine.Transition(stateMoveToTarget);
		}
		return;
	}

	void ExitDirect(string stateName)
	{
	}

	void EnterMoveToTarget(string stateName)
	{
		moveTarget = trackedTarget.Target.Position;
		moveDirection = (moveTarget - ai.Position).normalized;
		// Clearing the path makes the avoid update ask TargetPather again after each entry into
		// this state.
		path = null;
	}

	/// <summary>
	/// Goes round the blocker on a path to the target, asked of the TargetPather until it has one;
	/// once the line of sight is clear the army goes straight again.
	/// </summary>
	void OnUpdateAvoid()
	{
		if (!IsLosBlocked())
		{
			stateMachine.Transition(stateDirect);
			return;
		}
		if (path == null)
		{
			path = TargetPather.Instance.GetPath(trackedTarget);
			if (path != null)
			{
				// The path's node positions are copied into a list for CombatMgr. hasPath, reset
				// only in Start, then makes End clear the army's path.
				var points = new System.Collections.Generic.List<Vector3>();
				for (int i = 0; i < path.count; i++)
				{
					points.Add(path[i].position);
				}
				CombatMgr.Instance.FollowPath(ai.MyArmy.ArmyId, points);
				hasPath = true;
			}
		}
	}

	void ExitMoveToTarget(string stateName)
	{
		if(path != null)
		{
			path = null;
		}
		stateMachine.WaitTime = 0f;
	}
}
