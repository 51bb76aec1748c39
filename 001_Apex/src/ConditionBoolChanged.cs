/*
 * Succeeds on the tick the shared bool differs from the last value seen and then stores it, so
 * each change is reported once; boolState's set value is the starting comparison.
 */
using UnityEngine;
using BehaviorDesigner.Runtime.Tasks;
using BehaviorDesigner.Runtime;

[TaskCategory("WarTide")]
public class ConditionBoolChanged : Conditional
{
  //-----------------------------------------------------------------------

  public SharedBool         compareBool ;
  public bool               boolState ;

  //-----------------------------------------------------------------------
  public override TaskStatus OnUpdate()
  {
    if ( compareBool.Value != boolState )
    {
      boolState = compareBool.Value ;
      return TaskStatus.Success;
    }
    return TaskStatus.Failure;
  }
}
