/*
 * Succeeds when marching is enabled in the target manager, independent of any army, and fails
 * otherwise.
 */
using UnityEngine;
using BehaviorDesigner.Runtime.Tasks;

[TaskCategory("WarTide/AI")]
public class AiConditionIsMarchEnabled : Conditional
{
  //-----------------------------------------------------------------------
  public override TaskStatus OnUpdate()
  {
    if (TargetMgr.Instance.MarchEnabled)
      return TaskStatus.Success ;

    return TaskStatus.Failure ;
  }
}
