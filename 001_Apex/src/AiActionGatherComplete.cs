/*
 * Reports a finished gather to the current realm when it is a RealmGather, marks the shared AI as
 * victorious if one is set, and always succeeds.
 */
using UnityEngine;
using BehaviorDesigner.Runtime.Tasks;

[TaskCategory("WarTide/AI/Gather")]
public class AiActionGatherComplete : Action
{
  public SharedAI MyAi ;

  //-----------------------------------------------------------------------
  public override TaskStatus OnUpdate()
  {
    RealmGather gatherRealm = RealmMgr.Instance.CurrentRealm as RealmGather ;
    if (gatherRealm != null)
      gatherRealm.GatherSuccessfull() ;
    
    if (MyAi.Value != null)
    {
      MyAi.Value.HasVictory() ;
    }

    return TaskStatus.Success ;
  }
}
