/*
 * Moves the AI's army to the shared gather location. The first tick away from the point issues a
 * single MoveToPoint order, and later ticks report running until the army is within range. OnEnd
 * clears the army's path whether the task succeeded or was cut short.
 */
using UnityEngine;
using BehaviorDesigner.Runtime.Tasks;
using BehaviorDesigner.Runtime;

[TaskCategory("WarTide/AI/Gather")]
public class AiActionGatherMove : Action
{
  public SharedAI        myAI ;
  public SharedVector3   gatherMoveLocation ;

  private bool           hasStopped ;

  //-----------------------------------------------------------------------
  public override void OnStart()
  {
    hasStopped = false ;
  }

  //-----------------------------------------------------------------------
  public override TaskStatus OnUpdate()
  {
    if (myAI.Value == null)
      return TaskStatus.Failure ;

    if ( CombatMgr.IsWithinRange(myAI.Value.Position, gatherMoveLocation.Value, 0.0f) )
    {
      hasStopped = false ;
      return TaskStatus.Success ;
    }

    // Here hasStopped means the move order has already been sent, so the order is not repeated on
    // every tick.
    if (!hasStopped)
    {
      hasStopped = true;
      CombatMgr.Instance.MoveToPoint(myAI.Value.MyArmy.ArmyId, gatherMoveLocation.Value);
    }

    return TaskStatus.Running ;
  }

  //-----------------------------------------------------------------------
  public override void OnEnd()
  {
    if ( myAI.Value != null )
      CombatMgr.Instance.ClearPath(myAI.Value.MyArmy.ArmyId) ;
  }
}
