/*
 * On start, tells the current realm the gather failed when it is a RealmGather; OnUpdate then
 * succeeds so the tree carries on.
 */
using BehaviorDesigner.Runtime.Tasks;

[TaskCategory("WarTide/AI/Gather")]
public class AiActionGatherFail : Action
{
  //-----------------------------------------------------------------------
  public override void OnStart()
  {
    RealmGather gatherRealm = RealmMgr.Instance.CurrentRealm as RealmGather ;
    if (gatherRealm != null)
      gatherRealm.GatherFailed() ;
  }

  //-----------------------------------------------------------------------
  public override TaskStatus OnUpdate()
  {
    return TaskStatus.Success ;
  }
}
