/*
 * An action that marches a ranged army toward its deploy target. It ends the march phase, clears
 * the path and succeeds once the army is in reach, starts getting farther from the target, or has
 * stood still for two seconds. It fails for a missing or non-ranged AI.
 */
using UnityEngine;

using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;

[TaskCategory("WarTide/AI")]
public class AiActionMarchRanged : Action
{
	public SharedAI myAI;
	
	float abortTimer;
	readonly float abortTimeout = 2.0f;
	float lastDistanceSq = float.MaxValue;

	public override void OnStart()
	{
		abortTimer = abortTimeout;
		lastDistanceSq = float.MaxValue;

		if(myAI.Value == null)
		{
			return;
		}

		if(myAI.Value.IsRanged)
		{
			CombatMgr.Instance.March(myAI.Value.MyArmy.ArmyId);
		}
	}

	public override TaskStatus OnUpdate()
	{
		if(myAI.Value == null || !myAI.Value.IsRanged)
		{
			return TaskStatus.Failure;
		}

		bool abort = false;
		TargetInfo Target = TargetMgr.Instance.GetDeployTargetFor(myAI.Value);
		
		if(Target != null)
		{		
			Vector3 position = TargetMgr.Instance.GetSlotPosition(Target.Target, Target.SlotNum);
			float range = myAI.Value.MyArmy.Stats.AttackRange + CombatMgr.k_moveRangeTolerance;
			if(CombatMgr.IsWithinRange(myAI.Value.Position, position, range))
			{
				abort = true;
			}
			else
			{
				float distSqSq = (position - myAI.Value.Position).sqrMagnitude;
				// A growing squared distance means the army has passed its closest point to the
				// target, so the march is ended.
				if(distSqSq > lastDistanceSq)
				{
					abort = true;
				}
				else
				{
					lastDistanceSq = distSqSq;
				}
			}
		}
		if(!abort)
		{
			// Any movement refills the timer, so it only runs down across frames in which the army
			// stands still.
			if(myAI.Value.MyArmy.IsMoving)
			{
				abortTimer = abortTimeout;
			}
			abortTimer -= Time.deltaTime;
			if(abortTimer <= 0f)
			{
				abort = true;
			}
		}
	
		if(abort)
		{
			myAI.Value.MarchPhase = false;
			CombatMgr.Instance.ClearPath(myAI.Value.MyArmy.ArmyId);

			return TaskStatus.Success;
		}

		return TaskStatus.Running;
	}
}
