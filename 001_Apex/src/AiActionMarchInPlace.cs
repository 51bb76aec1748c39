/*
 * An action that holds an army in place during its march phase until an attacker comes close, then
 * pauses before succeeding. An attacker in reach ends the phase with a zero pause, so the next
 * update succeeds. No attackers at all ends the phase with a three-second pause. It fails when the
 * AI is missing or MarchInPlace is off.
 */
using UnityEngine;

using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using System.Collections.Generic;

[TaskCategory("WarTide/AI")]
public class AiActionMarchInPlace : Action
{
	public SharedAI myAI;
	
	/// <summary>
	/// Fetched only while null and never cleared here, so later runs reuse the first list this task
	/// got.
	/// </summary>
	List<TargetInfo> attackers;
	float pauseTimer = 0f;
	readonly float pauseTimeout = 3f;

	public override TaskStatus OnUpdate()
	{
		if(myAI.Value == null)
		{
			return TaskStatus.Failure;
		}

		if(myAI.Value.MarchInPlace)
		{
			if(myAI.Value.MarchPhase)
			{
				if(attackers == null)
				{
					attackers = TargetMgr.Instance.GetDeployAttackersFor(myAI.Value);
				}
				
				if(attackers.Count > 0)
				{
					for(int i=0;i<attackers.Count;++i)
					{
						var attacker = attackers[i];
						float myRange = myAI.Value.MyArmy.Width * 2f;
						if (myAI.Value.IsRanged)
						{
							myRange = myAI.Value.MyArmy.Stats.AttackRange + CombatMgr.k_moveRangeTolerance;
						}
						
						float theirRange = myRange;
						if (attacker.Owner.IsRanged)
						{
							theirRange = attacker.Owner.MyArmy.Stats.AttackRange + CombatMgr.k_moveRangeTolerance;
						}
						
						// Reach is the larger of the two sides' ranges. For example, a melee army
						// of width 5 (reach 10) facing a ranged attacker with range 12 and
						// tolerance 1 uses 13.
						float range = Mathf.Max(myRange, theirRange);
						if(CombatMgr.IsWithinRange(myAI.Value.Position, attacker.Owner.Position, range) )
						{
							myAI.Value.MarchPhase = false;
							pauseTimer = 0f;
						}
					}
				}
				else
				{
					myAI.Value.MarchPhase = false;
					pauseTimer = pauseTimeout;
				}
				
				return TaskStatus.Running;
			}

			pauseTimer -= CombatTimebase.Instance.DeltaTime;
			if(pauseTimer <= 0f)
			{
				return TaskStatus.Success;
			}

			return TaskStatus.Running;
		}

		return TaskStatus.Failure;
	}
}
