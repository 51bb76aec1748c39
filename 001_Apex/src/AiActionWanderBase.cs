/*
 * Moves an army to wander points chosen by a subclass, using a small state machine built once at
 * awake. Starting the task enters FindPath, which asks the subclass for points. FollowPath builds
 * a MultiPath through them and, on update, takes the computed route. Clearing reserves the route's
 * last point, sends the army along the route, and completes on arrival or after a three-second
 * timeout. Completed and Error stop a moving army. OnUpdate only reads the machine's state, and it
 * succeeds early once the AI has a target; OnEnd returns the machine to Initialized.
 */
using BehaviorDesigner.Runtime.Tasks;
using net.velmevel.proto;
using System;
using System.Collections.Generic;
using UnityEngine;

public abstract partial class AiActionWanderBase : BehaviorDesigner.Runtime.Tasks.Action
{
  //-------------------------------------------------------------------------

  public SharedAI myAI ;

  //-------------------------------------------------------------------------

  readonly string INITIALIZED = "Initialized" ;
  /// <summary>
  /// The checks in OnUpdate compare the machine's State against these same strings.
  /// </summary>
  readonly string FIND_PATH   = "FindPath" ;
  readonly string FOLLOW_PATH = "FollowPath" ;
  readonly string CLEARING    = "Clearing" ;
  readonly string COMPLETED   = "Completed" ;
  readonly string ERROR       = "Error" ;
  
  //-------------------------------------------------------------------------

  private List<Vector3> availableWayPoints ;
  private MultiPath      myPath ;
  private List<Vector3> targetWayPoints ;
  private Vector3        targetPoint    = Vector3.zero ;
  /// <summary>
  /// Seconds the army gets in Clearing before the state counts as completed; counted down with
  /// Time.deltaTime, not the combat time base.
  /// </summary>
  private readonly float TIMEOUT        = 3.0f ;
  private float         timeoutRemaining ;
  private SimpleStateMachine simplePathfinding ;

  //-------------------------------------------------------------------------

  public override void OnAwake()
  {
    // The machine is built once per task instance and reused; each run only transitions it.
    InitializeStateMachine() ;
  }

  //-------------------------------------------------------------------------

  public override void OnStart()
  {
    simplePathfinding.Transition(FIND_PATH);
  }

  //-------------------------------------------------------------------------

  public override TaskStatus OnUpdate()
  {
    // A target found mid-wander ends the task with success, and OnEnd then sends the machine back
    // to Initialized.
    if ( myAI.Value.CurrentTarget != null )
      return TaskStatus.Success ;

    if ( simplePathfinding.State == ERROR )
      return TaskStatus.Failure ;
    
    // Initialized is treated like Completed here and also reports success.
    if ( simplePathfinding.State == COMPLETED ||
         simplePathfinding.State == INITIALIZED )
      return TaskStatus.Success ;

    return TaskStatus.Running ;
  }

  //-------------------------------------------------------------------------

  public override void OnEnd()
  {
    // Resetting at the end, whatever the outcome, means the next OnStart moves to FindPath from
    // Initialized.
    simplePathfinding.Transition(INITIALIZED);
  }

  //-------------------------------------------------------------------------

  private void InitializeStateMachine()
  {
    simplePathfinding = SimpleStateMachine.CreateSSM(gameObject, "SimplePathfinding");

    SimpleState initializedSs = new SimpleState(INITIALIZED) ;
    simplePathfinding.AddState(initializedSs);

    SimpleState findPathSs    = new SimpleState(FIND_PATH) ;    
    findPathSs.onEntry        = FindPath ;
    simplePathfinding.AddState(findPathSs);

    SimpleState followPathSs    = new SimpleState(FOLLOW_PATH) ;    
    followPathSs.onEntry        = OnEntryFollowPath ;
    // FollowPath's update is OnUpdateFindPath, which reads the MultiPath result; Clearing's update
    // is OnUpdateFollowPath, which watches for arrival and the timeout. The remaining states act
    // on entry only.
    followPathSs.onUpdate       = OnUpdateFindPath ;
    followPathSs.onExit         = ExitFollowPath ;
    simplePathfinding.AddState(followPathSs);

    SimpleState clearingSs    = new SimpleState(CLEARING) ;    
    clearingSs.onEntry        = ToClearing ;
    clearingSs.onUpdate       = OnUpdateFollowPath ;
    clearingSs.onExit         = ExitClearing ;
    simplePathfinding.AddState(clearingSs);
  
    SimpleState completedSs    = new SimpleState(COMPLETED) ;    
    completedSs.onEntry        = OnEntryCompleted ;
    simplePathfinding.AddState(completedSs);

    SimpleState errorSs    = new SimpleState(ERROR) ;    
    errorSs.onEntry        = OnEntryError ;
    simplePathfinding.AddState(errorSs);
 
    simplePathfinding.Transition(INITIALIZED);
  }

  //-------------------------------------------------------------------------

  private void FindPath(string from)
  {
    // An empty list sends the machine to Error, which makes OnUpdate fail.
    availableWayPoints = GetWanderPoints(myAI.Value) ;
    if(availableWayPoints.Count > 0)
    {
      simplePathfinding.Transition(FOLLOW_PATH) ;
    }
    else
      simplePathfinding.Transition(ERROR) ;
  }

  //-------------------------------------------------------------------------

  private void OnEntryFollowPath(string from)
  {

    myPath = MultiPath.Create();

    // Way points are numbered from 1 in list order, with the same number passed twice; three
    // points get 1, 2 and 3.
    int nextWayPoint = 1 ;
    foreach(var v3 in availableWayPoints)
    {
      myPath.AddPathPoint(v3, nextWayPoint, nextWayPoint) ;
      ++nextWayPoint ;
    }

    // The search starts from the army's current position with its own path attributes;
    // OnUpdateFindPath reads the result through Found and Route.
    myPath.Go(myAI.Value.Position, myAI.Value.MyArmy.PathAttributes);
  }

  //-------------------------------------------------------------------------


  /// <summary>
  /// Once the route through the way points is worked out, the army follows it to its end; a
  /// route that cannot be found is an error.
  /// </summary>
  private void OnUpdateFindPath()
  {
    // Any update where Found is false or the route is empty ends in Error.
    if (!myPath.Found || myPath.Route.Count == 0)
    {
      simplePathfinding.Transition(ERROR) ;
      return ;
    }
    // The route is copied because ExitFollowPath releases and nulls the MultiPath; its last point
    // is the target, so a four-point route targets the fourth.
    targetWayPoints = new List<Vector3>(myPath.Route) ;
    targetPoint = targetWayPoints[targetWayPoints.Count - 1] ;
    simplePathfinding.Transition(CLEARING) ;
  }

  //-------------------------------------------------------------------------

  private void ExitFollowPath(string from)
  {
    myPath.Release() ;
    myPath = null ;
  }


  //-------------------------------------------------------------------------

  private void ToClearing(string from)
  {
    // When the army is already at the target, reserving and moving are skipped and the state
    // completes at once.
    if (CombatMgr.IsWithinRange(myAI.Value.Position, targetPoint, 0.0f))
    {
      simplePathfinding.Transition(COMPLETED) ;
      return ;
    }

    // The point stays reserved for this AI while clearing; ExitClearing releases it.
    TargetMgr.Instance.ReserveWanderPoint(myAI.Value, targetPoint) ;
    CombatMgr.Instance.FollowPath( myAI.Value.MyArmy.ArmyId, targetWayPoints ) ;

    // Reset on every entry, so each run gets the full timeout.
    timeoutRemaining = TIMEOUT ;
  }

  //-------------------------------------------------------------------------

  private void OnUpdateFollowPath()
  {
    if (CombatMgr.IsWithinRange(myAI.Value.Position, targetPoint, 0.0f))
    {
      simplePathfinding.Transition(COMPLETED) ;
      return ;
    }
    // Running out of time counts as completion, not error: at 60 frames a second, 3 s runs out
    // after about 180 frames, and OnEntryCompleted then stops the army wherever it is.
    timeoutRemaining -= Time.deltaTime ;
    if (timeoutRemaining <= 0.0f)
      simplePathfinding.Transition(COMPLETED) ;
  }

  //-------------------------------------------------------------------------

  private void ExitClearing(string from)
  {
    TargetMgr.Instance.ReleaseWanderPoint(myAI.Value) ;
  }

  //-------------------------------------------------------------------------

  private void OnEntryCompleted(string from)
  {
    if (myAI.Value.MyArmy.IsMoving)
      CombatMgr.Instance.ClearPath(myAI.Value.MyArmy.ArmyId) ;
  }

  //-------------------------------------------------------------------------

  private void OnEntryError(string from)
  {
    if (myAI.Value.MyArmy.IsMoving)
      CombatMgr.Instance.ClearPath(myAI.Value.MyArmy.ArmyId) ;
  }

  //-------------------------------------------------------------------------

  abstract protected List<Vector3> GetWanderPoints(ArmyAI inAi) ;
}
