/*
 * Fires the AI's default ability once per run and waits for it to finish. OnStart checks readiness
 * and fires through the combat manager. OnUpdate succeeds when the ability is done and the army is
 * idle, or fails after five seconds of combat time. OnEnd calls AiEnd to pair with the AiBegin
 * made at start. The stop and hasStopped flags record that OnStart bailed out, so OnUpdate fails
 * at once and OnEnd skips AiEnd.
 */
using UnityEngine;
using BehaviorDesigner.Runtime.Tasks;
using net.velmevel.proto;

[TaskCategory("WarTide/AI/Gather")]
public class AiActionGatherAbility : Action
{
  public SharedAI myAI ;

  //-----------------------------------------------------------------------
  public override void OnStart()
  {
    hasStopped = false ;
    stop = false ;

    if (hasStopped || myAI.Value == null)
    {
      hasStopped = true;
      return;
    }

    Ability myAbility = myAI.Value.DefaultAbility ;
    if (myAI.Value.IsInterlude || !myAbility.IsReady() || CombatTimebase.Instance.CombatPaused)
    {
      stop = true ;
      return ;
    }

    myAbility.AiBegin() ;
    CombatMgr.Instance.FireAbility(myAI.Value.MyArmy.ArmyId, AbilitySlot.AS_Default) ;

    // Counted down by CombatTimebase.DeltaTime, so time that combat does not advance is not
    // charged; at 0.1 per tick the task fails after roughly 50 ticks.
    timeUntilFail = timeBetweenEvaluations ;

    #region DEBUG_LOGGING
    if (AbilityManager.Instance.DebugEnabled)
    {
      string debugLogMessage = "ArmyId:" + myAI.Value.MyArmy.ArmyId.ToString() + " firing ability " + myAI.Value.MyArmy.DefaultAbility.AbilityData.Name;
      Debug.Log(debugLogMessage);
    }
    #endregion
  }

  //-----------------------------------------------------------------------
  public override TaskStatus OnUpdate()
  {
    if (stop)
      return TaskStatus.Failure ;

    if (hasStopped || myAI.Value == null)
      return TaskStatus.Failure ;

    Ability myAbility = myAI.Value.DefaultAbility ;
    if ( myAbility.IsDone() && myAI.Value.MyArmy.IsIdle )
      return TaskStatus.Success ;

    timeUntilFail -= CombatTimebase.Instance.DeltaTime ;
    if (timeUntilFail <= 0.0f)
      return TaskStatus.Failure ;

    return TaskStatus.Running ;
  }

  //-----------------------------------------------------------------------
  public override void OnEnd()
  {
    // AiEnd is skipped when the start was stopped by the readiness checks, since AiBegin did not
    // run then.
    if (hasStopped || stop || myAI.Value == null)
      return ;
  
    Ability myAbility = myAI.Value.DefaultAbility ;
    myAbility.AiEnd() ;
  }
  
  bool      hasStopped = false ;
  bool      stop       = false ;

  private float timeUntilFail ;
  private readonly float timeBetweenEvaluations = 5.0f ;
}
