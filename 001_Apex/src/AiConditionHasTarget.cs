/*
 * Succeeds while the AI has a live target that is the same one first seen in the current streak. A
 * switch to another target fails once and clears the stored target, so the next tick accepts the
 * new one.
 */
using UnityEngine;
using BehaviorDesigner.Runtime.Tasks;
using BehaviorDesigner.Runtime;

[TaskCategory("WarTide/AI")]
public class AiConditionHasTarget : Conditional
{
  public SharedAI myAI ;

  //-----------------------------------------------------------------------
  public override TaskStatus OnUpdate()
  {
    TargetInfo target = myAI.Value.CurrentTarget ;
    if (target != null)
    {
      if (target.Target.MyArmy.IsAlive)
      {
        if (currentTarget == null)
          currentTarget = target;
        else if (currentTarget.Target != target.Target)
        {
          currentTarget = null ;
          return TaskStatus.Failure;
        }

        return TaskStatus.Success ;
      }
    }

    currentTarget = null;
    return TaskStatus.Failure ;
  }

  //-----------------------------------------------------------
  private TargetInfo currentTarget;
}
