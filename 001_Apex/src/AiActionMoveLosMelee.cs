/*
 * A mover that sends a melee army to its assigned slot beside the current target and succeeds once
 * the army reaches that slot. Start records the target and issues the move, or flags failure when
 * there is no target or no slots. Update fails as soon as the AI's target changes.
 */
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;

public class AiActionMoveLosMelee : IAiActionMoveLos
{
	ArmyAI ai;
	TargetInfo trackedTarget;
	bool failed;
	bool inRange;

	public AiActionMoveLosMelee(ArmyAI inAi)
	{
		ai = inAi;
	}

	public bool Start()
	{
		failed = false;
		inRange = false;
		
		trackedTarget = ai.CurrentTarget;
		if(trackedTarget != null && trackedTarget.Target != null)
		{
			Vector3 positionT = TargetMgr.Instance.GetSlotPosition(trackedTarget.Target, trackedTarget.SlotNum);
			// A zero range means the army must already stand at the slot; inRange then lets Update
			// succeed without waiting for movement.
			if(CombatMgr.IsWithinRange(ai.Position, positionT, 0f))
			{
				inRange = true;
				return true;
			}
			//		Move to melee
			TargetSlots slots = TargetMgr.Instance.GetTargetSlots(trackedTarget.Target);
			if(slots != null)
			{
				Vector3 offset = slots.GetOffset(trackedTarget.SlotNum);
				CombatMgr.Instance.MoveToTarget(ai.MyArmy.ArmyId, trackedTarget.Target.MyArmy.ArmyId, offset);
				return true;
			}
		}
		failed = true;
		return false;
	}

	public TaskStatus Update()
	{
		//		Monitor for target change
		TargetInfo target = ai.CurrentTarget;
		// Comparing by reference means any reassignment of the target, even to the same army,
		// fails the move.
		if (failed || target == null || target != trackedTarget)
		{
			trackedTarget = null;
			return TaskStatus.Failure;
		}
		//		Monitor for melee range
		Vector3 positionT = TargetMgr.Instance.GetSlotPosition(trackedTarget.Target, trackedTarget.SlotNum);
		if(inRange || CombatMgr.IsWithinRange(ai.Position, positionT, 0f))
		{
			return TaskStatus.Success;
		}
		return TaskStatus.Running;
	}

	public void End()
	{
	}
}
