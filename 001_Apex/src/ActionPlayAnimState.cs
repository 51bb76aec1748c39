/*
 * Drives an animator from a behavior tree. OnStart fires the trigger, and OnUpdate then polls each
 * tick until one of the listed states on the given layer has been entered. After that it succeeds
 * at once or, depending on successCondition, only once the animator has left every listed state.
 * The animator proxy is created by the AnimAction base in OnAwake.
 */
using UnityEngine;
using BehaviorDesigner.Runtime.Tasks;

[TaskCategory("WarTide/Animator")]
public class ActionPlayAnimState : AnimAction
{
  //-----------------------------------------------------------------------

  public enum Success { SuccessOnEnter, SuccessOnExit } ;

  //-----------------------------------------------------------------------

  public string        triggerName ;
  public string[]      stateNames ;
  public int           layer ;
  public Success       successCondition = Success.SuccessOnExit;

  //-----------------------------------------------------------------------

  bool   entered ;

  //-----------------------------------------------------------------------
  public override void OnStart()
  {
    // Reset on each start so a rerun does not succeed because of a state seen in an earlier run.
    entered = false ;
    if ( animator.IsValid )
      animator.SetTrigger(triggerName) ;
    else
      Debug.LogWarning("AnimAction - Object has no valid animator: " + gameObject.name) ;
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

      // Exit can only be seen on a later tick than the one that set entered, because on that tick
      // a listed state is still active.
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
