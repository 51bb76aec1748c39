/*
 * Hands out the gather realm's locations one per run, in order: each success writes the next one
 * into gatherMoveLocation and sets gatherComplete once the last has been taken.
 */
using UnityEngine;
using BehaviorDesigner.Runtime.Tasks;
using BehaviorDesigner.Runtime;
using System.Collections.Generic;

[TaskCategory("WarTide/AI/Gather")]
public class AiActionGatherSelectPosition : Action
{
  public SharedBool      gatherComplete ;
  public SharedVector3   gatherMoveLocation ;

  private List<Vector3>  gatheringLocations ;

  //-----------------------------------------------------------------------
  public override void OnAwake()
  {
    // Copied once at awake, so removals change only this list; if the realm is not a RealmGather
    // the list stays null and every run fails.
    RealmGather gatherRealm = RealmMgr.Instance.CurrentRealm as RealmGather ;
    if ( gatherRealm != null )
      gatheringLocations = new List<Vector3>(gatherRealm.GatherLocations);
  }

  //-----------------------------------------------------------------------
  public override TaskStatus OnUpdate()
  {
    if (gatheringLocations == null)
      return TaskStatus.Failure ;

    // With the list used up the task still succeeds but leaves both shared values unchanged.
    if (gatheringLocations.Count > 0)
    {
      gatherMoveLocation.Value = gatheringLocations[0] ;
      gatheringLocations.RemoveAt(0);
      gatherComplete.Value = gatheringLocations.Count == 0 ;
    }
    
    return TaskStatus.Success ;
  }
}
