/*
 * Succeeds only when the combat manager reports enemies for the army's team and the army itself is
 * alive; any other case fails.
 */
using UnityEngine;
using BehaviorDesigner.Runtime.Tasks;
using net.velmevel.proto;

[TaskCategory("WarTide/AI")]
public class AiConditionHasEnemies : Conditional
{
  public SharedAI myAI ;

  //-----------------------------------------------------------------------
  public override TaskStatus OnUpdate()
  {
    Team myTeam = myAI.Value.MyArmy.Team ;
    if ( CombatMgr.Instance.HasEnemies(myTeam) )
    {
      if ( myAI.Value.MyArmy.IsAlive )
        return TaskStatus.Success ;
    }

    return TaskStatus.Failure ;
  }
}
