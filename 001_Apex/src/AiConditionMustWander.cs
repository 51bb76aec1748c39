/*
 * Succeeds once the AI has gone 0.1 s of combat time without a target while marching is disabled;
 * having a target restarts the wait. The countdown is not reset on success, so after the first
 * wait the condition succeeds every tick until a target appears.
 */
using UnityEngine;
using BehaviorDesigner.Runtime.Tasks;

[TaskCategory("WarTide/AI")]
public class AiConditionMustWander : Conditional
{
  public SharedAI myAI ;

  //-----------------------------------------------------------------------
  public override void OnAwake()
  {
    timeUntilEvaluation = timeBetweenEvaluations ;
  }

  //-----------------------------------------------------------------------
  public override TaskStatus OnUpdate()
  {
    if (TargetMgr.Instance.MarchEnabled)
      return TaskStatus.Failure ;

    if (myAI.Value.CurrentTarget != null)
    {
      timeUntilEvaluation = timeBetweenEvaluations ;
      return TaskStatus.Failure ;
    }
    
    timeUntilEvaluation -= CombatTimebase.Instance.DeltaTime ;
    if (timeUntilEvaluation > 0.0f)
      return TaskStatus.Failure ;

    return TaskStatus.Success ;
  }

  private float timeUntilEvaluation ;
  private readonly float timeBetweenEvaluations = 0.1f ;
}
