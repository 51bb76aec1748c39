/*
 * An action that moves an army until it can attack its current target. The work goes to a ranged
 * or melee mover, picked by IsRanged on the first start and kept afterwards. On top of the mover's
 * status, the task fails when the mover still reports Running but the army has not moved for three
 * seconds. OnEnd lets the mover clean up.
 */
using UnityEngine;

using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using Apex.PathFinding;

[TaskCategory("WarTide/AI")]
public class AiActionMoveLos : Action
{
	public SharedAI myAI;

	IAiActionMoveLos mover;
	float stuckTimer = 0f;
	readonly float stuckTimeout = 3f;

	public override void OnStart()
	{
		if(myAI.Value == null)
		{
			return;
		}

		if(mover == null)
		{
			if(myAI.Value.IsRanged)
			{
				mover = new AiActionMoveLosRanged(myAI.Value);
			}
			else
			{
				mover = new AiActionMoveLosMelee(myAI.Value);
			}
		}
		
		bool abort = mover.Start();
		stuckTimer = stuckTimeout;
	}
	
	public override TaskStatus OnUpdate()
	{
		if (mover == null)
		{
			return TaskStatus.Failure;
		}
		
		TaskStatus status = mover.Update();

		if (status == TaskStatus.Running)
		{
			if (myAI.Value.MyArmy.IsMoving)
			{
				stuckTimer = stuckTimeout;
			}
			else
			{
				stuckTimer -= CombatTimebase.Instance.DeltaTime;
				if (stuckTimer <= 0f)
				{
					UnityEngine.Debug.LogWarning("WAITING TOO LONG ON PATHING FOR " + myAI.Value.MyArmy.Name);
					return TaskStatus.Failure;
				}
			}
		}
		
		return status;
	}

	public override void OnEnd()
	{
		if(mover != null)
		{
			mover.End();
		}
		return;
	}
}
