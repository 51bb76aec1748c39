/*
 * An action that, when the AI is set, tells CombatMgr the army died and marks the AI dead; it
 * always succeeds.
 */
using UnityEngine;

using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;

[TaskCategory("WarTide/AI")]
public class AiActionArmyDie : Action
{
	public SharedAI myAI;

	public override TaskStatus OnUpdate()
	{
		if(myAI.Value != null)
		{
			CombatMgr.Instance.Die(myAI.Value.MyArmy.ArmyId);
			myAI.Value.HasDied();
		}

		return TaskStatus.Success;
	}
}
