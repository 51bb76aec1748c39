/*
 * An action that drops either every target TargetMgr holds or only this AI's target, as
 * clearAllTargets selects, and always succeeds.
 */
using UnityEngine;

using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;

[TaskCategory("WarTide/AI")]
public class AiActionClearTarget : Action
{
	public SharedAI myAI;
	public bool clearAllTargets;

	public override TaskStatus OnUpdate()
	{
		if(myAI.Value != null)
		{
			if(clearAllTargets)
			{
				TargetMgr.Instance.ClearAllTargets();
			}
			else
			{
				TargetMgr.Instance.CancelTargetFor(myAI.Value);
			}
		}
	
		return TaskStatus.Success;
	}
}
