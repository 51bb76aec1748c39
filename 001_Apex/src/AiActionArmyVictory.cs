/*
 * Declares victory for the shared AI's army through the combat manager, tells the AI, and
 * succeeds; with no AI it simply succeeds.
 */
using UnityEngine;
using BehaviorDesigner.Runtime.Tasks;

[TaskCategory("WarTide/AI")]
public class AiActionArmyVictory : Action
{
  public SharedAI myAI ;

  //-----------------------------------------------------------------------------
  public override TaskStatus OnUpdate()
  {
    if (myAI.Value != null)
    {
      CombatMgr.Instance.Victory(myAI.Value.MyArmy.ArmyId) ;
      myAI.Value.HasVictory() ;
    }

    return TaskStatus.Success ;
  }
}
