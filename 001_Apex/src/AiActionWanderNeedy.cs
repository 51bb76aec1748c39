/*
 * Wander task whose points are the target manager's most-needed wander points for this AI; all
 * movement and state handling come from AiActionWanderBase.
 */
using UnityEngine;
using System.Collections.Generic;
using BehaviorDesigner.Runtime.Tasks;

[TaskCategory("WarTide/AI")]
public class AiActionWanderNeedy : AiActionWanderBase
{
  //-------------------------------------------------------------------------

  protected override List<Vector3> GetWanderPoints(ArmyAI inAi)
  {
    return TargetMgr.Instance.GetMostNeededWanderPoints(inAi) ;
  }
}
