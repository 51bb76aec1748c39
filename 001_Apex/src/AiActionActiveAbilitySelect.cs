/*
 * A Behavior Designer action that fires the army's active ability. When the ability needs a
 * target, it first checks that the target exists, is alive and is within reach, and otherwise asks
 * CombatMgr to abort the active ability. Once fired, OnUpdate reports Running until the ability is
 * done and the army is idle, then starts the AI's interlude and succeeds.
 */
using UnityEngine;

using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;

[TaskCategory("WarTide/AI")]
public class AiActionActiveAbilitySelect : Action
{
	public SharedAI myAI;
	bool aborted = false;

	public override void OnStart()
	{
		aborted = false;
		if(myAI.Value == null)
		{
			aborted = true; return;
		}
		
		Ability abilityState = myAI.Value.MyArmy.ActiveAbility;
		
		if(abilityState == null) {aborted=true;return;}

		TargetInfo target = myAI.Value.CurrentTarget;
		
		if(abilityState.AbilityData.RequiresTarget)
		{
			// A missing target is logged and a dead one is not. Both abort the ability before
			// AiBegin, so OnEnd then skips AiEnd.
			if(target == null || !target.Target.MyArmy.IsAlive)
			{
				if(target == null)
				{
					string output = string.Format(j.StringTable.Get(37962),abilityState.AbilityData.Name,myAI.Value.MyArmy.ArmyId);
					UnityEngine.Debug.LogWarning(output); 
				}
				CombatMgr.Instance.AbortActiveAbility(myAI.Value.MyArmy.ArmyId);
				aborted = true;
				return;
			}
			
			Vector3 position = TargetMgr.Instance.GetSlotPosition(target.Target, target.SlotNum);
			// Reach adds both tolerances to the attack range; with an attack range of 10 and
			// tolerances of 1 and 0.5, the army must be within 11.5 of the slot position.
			float range = myAI.Value.MyArmy.Stats.AttackRange + CombatMgr.k_moveRangeTolerance + CombatMgr.k_activeRangeTolerance;
			if(!CombatMgr.IsWithinRange(myAI.Value.Position, position, range))
			{
				CombatMgr.Instance.AbortActiveAbility(myAI.Value.MyArmy.ArmyId);
				aborted = true;
				return;
				
			}
		}

		abilityState.AiBegin();
		CombatMgr.Instance.FireAbility(myAI.Value.MyArmy.ArmyId, net.velmevel.proto.AbilitySlot.AS_Active);
		if(AbilityManager.Instance.DebugEnabled)
		{
			string output = string.Format(j.StringTable.Get(37832),myAI.Value.MyArmy.ArmyId.ToString(), myAI.Value.MyArmy.ActiveAbility.AbilityData.Name);
			UnityEngine.Debug.Log(output); 
		}
	}
	
	public override TaskStatus OnUpdate()
	{
		if(aborted || myAI.Value == null)
		{
			return TaskStatus.Failure;
		}
		
		Ability abilityState = myAI.Value.MyArmy.ActiveAbility;
		
		if(abilityState == null)
		{
			return TaskStatus.Failure;
		}

		if(abilityState.IsDone())
		{
			if(myAI.Value.MyArmy.IsIdle)
			{
				// While this interlude lasts, the default-ability task skips, because it checks
				// IsInterlude.
				myAI.Value.StartInterlude();
				return TaskStatus.Success;
			}
		}
		
		return TaskStatus.Running;
	}

	public override void OnEnd()
	{
		if(aborted || myAI.Value == null)
		{
			return;
		}
		// AiEnd pairs with the AiBegin in OnStart, which only runs when the start was not aborted.
		Ability abilityState = myAI.Value.MyArmy.ActiveAbility;
		if(abilityState != null)
		{
			abilityState.AiEnd();
		}
	}
}
