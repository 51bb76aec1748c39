/*
 * Succeeds while the shared AI is in its march phase and fails otherwise.
 */
using UnityEngine;
using BehaviorDesigner.Runtime.Tasks;

[TaskCategory("WarTide/AI")]
public class AiConditionIsMarch : Conditional
{
  public SharedAI myAI ;

  //-----------------------------------------------------------------------
  public override TaskStatus OnUpdate()
  {
    if (myAI.Value.MarchPhase)
      return TaskStatus.Success ;

    return TaskStatus.Failure ;
  }
}
