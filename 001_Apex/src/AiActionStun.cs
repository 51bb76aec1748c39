/*
 * Holds the army stunned while the tree stays on this task. OnStart applies the stun only when the
 * AI has HP. OnUpdate keeps running while the army is combat-stunned and has HP. OnEnd re-enables
 * target search and lifts the stun only if this task applied it.
 */
using UnityEngine;
using BehaviorDesigner.Runtime.Tasks;

[TaskCategory("WarTide/AI")]
public class AiActionStun : Action
{
  public SharedAI myAI ;
  private bool stunApplied = false ;
  private bool lostTrack = false ;
  private float lostTrackTime = 0f ;

  public override void OnStart()
  {
    if (myAI.Value != null)
    {
      if (myAI.Value.HasHP)
      {
        myAI.Value.DisableSearch = true ;
        stunApplied = true ;
        CombatMgr.Instance.StunArmy(myAI.Value.MyArmy.ArmyId, true) ;
      }
    }

    lostTrack = false ;
  }

  public override TaskStatus OnUpdate()
  {
    if (myAI.Value == null)
      return TaskStatus.Failure ;

    if ( myAI.Value.MyArmy.IsCombatStunned )
    {
      if (myAI.Value.HasHP)
      {
        // If the stun buff disappears while the army still reads as stunned, the time is noted
        // once so OnEnd can log how long that lasted.
        if (!lostTrack)
        {
          if (!BuffManager.Instance.CheckBuffExist(myAI.Value.MyArmy.ArmyId, net.velmevel.proto.AbilityBuffStat.ABU_Stun ))
          {
            Debug.LogError("Lost trake of stunned army, buff no longer exist") ;

            lostTrack = true ;
            lostTrackTime = Time.time ;
          }
        }
 
        return TaskStatus.Running ;
      }
    }

    return TaskStatus.Success ;
  }

  public override void OnEnd()
  {
    if (myAI.Value != null )
    {
      myAI.Value.DisableSearch = false ;

      if ( stunApplied )
      {
        stunApplied = false ;
        CombatMgr.Instance.StunArmy(myAI.Value.MyArmy.ArmyId, false) ;
      }

      if (lostTrack)
      {
        Debug.LogError("Army is stunned again, after" + (Time.time - lostTrackTime) + "seconds") ;
        lostTrack = false ;
      }
    }
  }
}
