/*
 * An action whose start sends a melee army marching through CombatMgr; for ranged armies it only
 * resets the abort timer and the last distance.
 */
using UnityEngine;

using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;

[TaskCategory("WarTide/AI")]
public class AiActionMarchMelee : Action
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

		if(!myAI.Value.IsRanged)
		{
			CombatMgr.Instance.March(myAI.Value.MyArmy.ArmyId);
		}
	}

}
