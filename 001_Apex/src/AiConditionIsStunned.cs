/*
 * Succeeds while the AI's army is combat-stunned; a missing shared variable or AI gives failure.
 */
using UnityEngine;
using BehaviorDesigner.Runtime.Tasks;

[TaskCategory("WarTide/AI")]
public class AiConditionIsStunned : Conditional
{
  public SharedAI myAI ;

  //-----------------------------------------------------------------------
  public override TaskStatus OnUpdate()
  {
    if (myAI == null || myAI.Value == null)
      return TaskStatus.Failure;

    if ( myAI.Value.MyArmy.IsCombatStunned )
      return TaskStatus.Success ;
    
    return TaskStatus.Failure ;
  }
}
