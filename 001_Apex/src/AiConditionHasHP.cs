/*
 * Succeeds when a shared AI is set and reports HP left; a missing AI or no HP fails.
 */
using UnityEngine;
using BehaviorDesigner.Runtime.Tasks;

[TaskCategory("WarTide/AI")]
public class AiConditionHasHP : Conditional
{
  public SharedAI myAI ;

  //-----------------------------------------------------------------------
  public override TaskStatus OnUpdate()
  {
    if ( myAI.Value != null )
    {
      if ( myAI.Value.HasHP )
        return TaskStatus.Success ;
    }

    return TaskStatus.Failure ;
  }
}
