/*
 * A Behavior Designer action that fires the army's default ability at its current target and
 * reports Running until the ability is done and the army is idle. OnStart either sets the aborted
 * or skipped flag, or calls AiBegin and fires the ability through CombatMgr. OnUpdate fails on
 * either flag, and OnEnd calls AiEnd only when OnStart got as far as AiBegin.
 */
using UnityEngine;

using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;

[TaskCategory("WarTide/AI")]
public class AiActionAbility : Action
{
	public SharedAI myAI;
	bool aborted = false;
	bool skipped = false;

	public override void OnStart()
	{
		// Both flags are reset first so that values left from an earlier run of this task object
		// do not carry over.
		aborted = false;
		skipped = false;
		if(aborted || myAI.Value == null)
		{
			aborted = true;
			return;
		}
		
		myAI.Value.AmbushLock = false;
		Ability abilityState = myAI.Value.DefaultAbility;
		TargetInfo target = myAI.Value.CurrentTarget;
		TargetMgr.Instance.TargetHasBeenEngaged(target);

		if(target == null)
		{
			UnityEngine.Debug.LogWarning(j.StringTable.Get(37670));
			aborted = true; return;
		}
		
		// A skip is not an abort, but OnEnd skips AiEnd too, since AiBegin never ran.
		if(myAI.Value.IsInterlude || !abilityState.IsReady() || CombatTimebase.Instance.CombatPaused)
		{
			skipped = true; return;
		}

		abilityState.AiBegin();
		CombatMgr.Instance.FireAbility(myAI.Value.MyArmy.ArmyId, net.velmevel.proto.AbilitySlot.AS_Default);
		if(AbilityManager.Instance.DebugEnabled)
		{
			string output = string.Format(j.StringTable.Get(37832),myAI.Value.MyArmy.ArmyId.ToString(), myAI.Value.MyArmy.DefaultAbility.AbilityData.Name);
			UnityEngine.Debug.Log(output); 
		}


	}

	public override TaskStatus OnUpdate()
	{
		if(skipped)
		{
			return TaskStatus.Failure;
		}
		if(aborted || myAI.Value == null)
		{
			return TaskStatus.Failure;
		}
		
		Ability abilityState = myAI.Value.DefaultAbility;

		// Success needs both the ability done and the army idle; a finished ability on a
		// still-moving army keeps the task Running.
		if(abilityState.IsDone())
		{
			if(myAI.Value.MyArmy.IsIdle)
			{
				return TaskStatus.Success;
			}
		}
		
		return TaskStatus.Running;
	}

	public override void OnEnd()
	{
		if(aborted || skipped || myAI.Value == null)
		{
			return;
		}
		
		myAI.Value.DefaultAbility.AiEnd();
	}
}
