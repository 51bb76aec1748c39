/*
 * Behavior Designer tasks that fire animator triggers and run a timed AI teleport cycle.
 * AiConditionTeleportTimer counts down a random interval, puts the next realm teleport point into
 * its shared location when three seconds or less remain, and succeeds when the interval ends.
 * AiActionTeleport sends its own shared location to CombatMgr and then runs through a one-second
 * cooldown, and AiActionTeleportComplete notifies the current teleport realm. The point passes
 * from the condition to the action only when both shared vectors are bound to the same tree
 * variable.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using BehaviorDesigner;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;

[TaskCategory("WarTide/Animator")]
public class SetAnimTrigger : AnimAction
{	
	public string triggerName;
	
	public override TaskStatus OnUpdate()
	{
        if (animator.IsValid == false)
        {
            if (spam)
                Debug.LogWarning("NO ANIMATOR ON " + gameObject.name);

            return TaskStatus.Failure;
        }

        animator.SetTrigger(triggerName);

        return TaskStatus.Success;
	}
}


[TaskCategory("WarTide/Animator")]
public class SetAnimTriggerIfNotState : AnimAction
{
    public string triggerName;
	public string stateName;
    public int layer;
	  
    public override TaskStatus OnUpdate()
    {
        if (animator.IsValid == false)
        {
            if (spam)
                Debug.LogWarning("NO ANIMATOR ON " + gameObject.name);

            // Unlike SetAnimTrigger, an invalid animator here still yields Success, so a sequence
            // carries on.
            return TaskStatus.Success;
        }

        // The trigger fires only when IsState reports that the layer is not in stateName, so ticks
        // spent in that state do not re-trigger it.
        if (animator.IsState(stateName, layer) == false)

        {
            animator.SetTrigger(triggerName);
        }

		return TaskStatus.Success;
	}
}
/// <summary>
/// Wraps an ArmyAI reference as a Behavior Designer shared variable; SetValue casts, so passing an
/// object that is not an ArmyAI throws InvalidCastException.
/// </summary>
[Serializable]
public class SharedAI : SharedVariable
{
	[SerializeField]
	private ArmyAI mValue;
	
	public ArmyAI Value
	{
		get { return mValue; }
		set { mValue = value; }
	}
	
	public override object GetValue() { return mValue; }
	public override void SetValue(object value) { mValue = (ArmyAI)value; }
	public override string ToString() { return (mValue == null ? "null" : mValue.ToString()); }
}

[TaskCategory("WarTide/AI/Teleport")]
public class AiActionTeleport : BehaviorDesigner.Runtime.Tasks.Action
{
    public SharedAI myAI;
    public SharedVector3 teleportLocation;
    private float coolDownTimer;
    private readonly float ArmyAITeleportCoolDown = 1.0f;
    
    public override void OnStart()
    {
        coolDownTimer = ArmyAITeleportCoolDown;
        CombatMgr.Instance.TeleportToPoint(myAI.Value.MyArmy.ArmyId, teleportLocation.Value);
    }

    public override TaskStatus OnUpdate()
    {
        // Running is returned until a full second of Time.deltaTime has passed, which is about 60
        // ticks at 60 fps, and then Success.
        coolDownTimer -= Time.deltaTime;
        if (coolDownTimer > 0.0f)
            return TaskStatus.Running;

        return TaskStatus.Success;
    }
}
[TaskCategory("WarTide/AI/Teleport")]
public class AiActionTeleportComplete : BehaviorDesigner.Runtime.Tasks.Action
{
    public override TaskStatus OnUpdate()
    {
        var realm = RealmMgr.Instance.CurrentRealm as RealmTeleport;
        if (realm != null)
        {
            realm.TeleportComplete();
        }

        return TaskStatus.Success;
    }
}
[TaskCategory("WarTide/AI/Teleport")]
public class AiConditionTeleportTimer : Conditional
{
    public SharedAI myAi;
    public SharedVector3 teleportLocation;

    private List<Vector3> mLocations;
    private bool holdPos = false;
    private int mIndex;
    private float mTimer;
    private int mDurationMin;
    private int mDurationMax;
    
    private RealmTeleport realmTeleport;
    private bool updatedLocation = false;

    public override void OnAwake()
    {
        string realmId = CombatMgr.Instance.RealmId;
        realmTeleport = RealmMgr.Instance.CurrentRealm as RealmTeleport;

        if (realmTeleport != null)
        {
            // load the list of teleport points from the realm
            RealmTeleportInfo rti = realmTeleport.GetTeleportInfo(realmId);
            if (rti != null)
            {
                mDurationMin = rti.DurationMin;
                mDurationMax = rti.DurationMax;
                mLocations = new List<Vector3>(realmTeleport.TeleportLocations);
                // Unity's integer Random.Range excludes the maximum, so a min of 10 and a max of
                // 20 give a whole number from 10 to 19 seconds.
                mTimer = UnityEngine.Random.Range(mDurationMin, mDurationMax); 
            }
        }

        updatedLocation = false;
    }

    public override TaskStatus OnUpdate()
    {
        if (holdPos)
        {
            return TaskStatus.Failure;
        }

        // There is no list when the realm is not a RealmTeleport or has no info for this realm id,
        // so in that case the condition never succeeds.
        if (mLocations == null || mLocations.Count == 0)
        {
            return TaskStatus.Failure;
        }

        if (TargetMgr.Instance.MarchEnabled)
        {
            // a battle has started
            return TaskStatus.Failure;
        }

        // Combat time keeps counting while the army is busy, so an overdue interval fires on the
        // army's first idle tick.
        mTimer -= CombatTimebase.Instance.DeltaTime;
        var army = myAi.Value.MyArmy;

        if (!army.IsIdle)
        {
            // we're still interacting with a troop
            return TaskStatus.Failure;
        }

        // The location is written once per interval, and the index wraps, so three points are
        // visited in the order 0, 1, 2, 0.
        if (!updatedLocation && (mTimer <= 3.0f))
        {
            updatedLocation = true;
            // set teleport location for the ai, this will initiate the teleport
            teleportLocation.Value = mLocations[mIndex];
            if (realmTeleport != null)
            {
                realmTeleport.SetCurrentLocationIndex(mIndex);
            }

            mIndex++;
            if (mIndex < 0 || mIndex >= mLocations.Count)
                mIndex = 0;
        }

        // Success comes only on an idle tick at or below zero; it redraws the timer and re-arms
        // the location write.
        if (mTimer <= 0.0f)
        {
            updatedLocation = false;
            mTimer = UnityEngine.Random.Range(mDurationMin, mDurationMax);
            return TaskStatus.Success;
        }

        return TaskStatus.Failure;
    }
}
