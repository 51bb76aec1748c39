/*
 * Watches the animator without changing it. Each tick it checks whether any listed state on the
 * given layer is active and latches entered once one is. It then succeeds at once for
 * SuccessOnEnter, or for SuccessOnExit on the first later tick when none of the listed states is
 * active. It fails on any tick where the proxy from AnimAction is not valid.
 */
using UnityEngine;
using BehaviorDesigner.Runtime.Tasks;

[TaskCategory("WarTide/Animator")]
public class ActionWaitAnimState : AnimAction
{
  //-----------------------------------------------------------------------

  public enum Success { SuccessOnEnter, SuccessOnExit } ;

  //-----------------------------------------------------------------------

  public string[]      stateNames ;
  public int           layer ;
  public Success       successCondition = Success.SuccessOnExit;

  //-----------------------------------------------------------------------

  bool   entered ;

  //-----------------------------------------------------------------------
  public override void OnStart()
  {
    // Cleared on each start so the latch from an earlier run does not carry over.
    entered = false ;
  }

  //-----------------------------------------------------------------------
  public override TaskStatus OnUpdate()
  {
    if ( !animator.IsValid )
      return TaskStatus.Failure ;

    foreach (string stateName in stateNames)
    {
      if ( animator.IsState(stateName, layer) )
      {
        entered = true;
        break;
      }
    }

    if (entered)
    {
      if (successCondition == Success.SuccessOnEnter)
        return TaskStatus.Success ;

      if (successCondition == Success.SuccessOnExit)
      {
        bool inState = false ;
        foreach (string stateName in stateNames)
        {
          if ( animator.IsState(stateName, layer) )
          {
            inState = true;
            break;
          }
        }
        if ( !inState )
          return TaskStatus.Success ;
      }
    }

    return TaskStatus.Running ;
  }
}
