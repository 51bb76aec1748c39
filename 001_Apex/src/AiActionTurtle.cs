/*
 * Orders the army into turtle mode at start when the AI has HP. It then runs while the army stays
 * turtled and has HP, and succeeds once either condition stops; with no AI it fails.
 */
using UnityEngine;
using BehaviorDesigner.Runtime.Tasks;

[TaskCategory("WarTide/AI")]
public class AiActionTurtle : Action
{
  public SharedAI myAI ;

  //-----------------------------------------------------------------------------
  public override void OnStart()
  {
    if (myAI.Value != null )
    {
      if (myAI.Value.HasHP)
        CombatMgr.Instance.TurtleArmy(myAI.Value.MyArmy.ArmyId) ;
    }
  }

  //-------------------------------------------------------------------------
  public override TaskStatus OnUpdate()
  {
    if (myAI.Value == null)
      return TaskStatus.Failure ;

    if ( myAI.Value.MyArmy.IsCombatTurtle )
    {
      if ( myAI.Value.HasHP )
        return TaskStatus.Running ;
    }

    return TaskStatus.Success ;
  }
}
