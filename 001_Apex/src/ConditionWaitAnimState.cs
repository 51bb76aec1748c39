/*
 * Condition form of the animator wait, for a single state. It builds its own AnimatorProxy at each
 * start and fails every tick until the state on the given layer has been entered. It then succeeds
 * once, either on entry or on the first later tick the state is no longer active. Clearing entered
 * on success means the next success needs a fresh entry.
 */
using UnityEngine;
using BehaviorDesigner.Runtime.Tasks;

[TaskCategory("WarTide")]
public class ConditionWaitAnimState : Conditional
{
  //-----------------------------------------------------------------------

  public enum Success { SuccessOnEnter, SuccessOnExit } ;

  //-----------------------------------------------------------------------

  public string                 stateName ;
  public int                    layer ;
  public Success                successCondition = Success.SuccessOnExit ;

  //-----------------------------------------------------------------------

  AnimatorProxy                animatorMonitor ;
  bool                         entered;

  //-----------------------------------------------------------------------
  public override void OnStart()
  {
    entered = false;
    animatorMonitor = new AnimatorProxy(gameObject);
  }

  //-----------------------------------------------------------------------
  public override TaskStatus OnUpdate()
  {
    if ( !animatorMonitor.IsValid )
      return TaskStatus.Failure ;

    if ( animatorMonitor.IsState(stateName, layer) )
      entered = true;

    if (entered)
    {
      if (successCondition == Success.SuccessOnEnter)
      {
        entered = false ;
        return TaskStatus.Success ;
      }

      if (successCondition == Success.SuccessOnExit)
      {
        // Checked after the latch, so exit cannot be seen on the same tick the state is first
        // seen.
        if ( !animatorMonitor.IsState(stateName, layer) )
        {
          entered = false ;
          return TaskStatus.Success ;
        }
      }
    }

    return TaskStatus.Failure ;
  }
}
