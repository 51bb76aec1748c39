/*
 * Combines a targeter, a delivery and a list of behaviors that are all built from payload data and
 * share one PayloadInfo. Execute picks the targets and starts the delivery, and it ticks at once
 * if the delivery is already done. After that, Update advances every part each frame and ticks
 * again at the tick interval while the targeter or any behavior still has work. Each tick runs the
 * behaviors on the targets and then activates the chained payload once; the constructor builds and
 * registers that chained payload in advance. OnComplete shuts every part down and raises the end
 * and target-inactive events.
 */
using System;
using System.Collections.Generic;
using net.velmevel.proto;
using UnityEngine;

public partial class AbilityPayload : IAbilityPayloadQuery
{
	protected PayloadInfo m_info;

	/// <summary>
	/// Seconds between ticks, read from payload data at the ability level. Update ticks only once
	/// m_timeSinceLastTick is strictly greater than this value.
	/// </summary>
	public float m_tickTime;

	/// <summary>
	/// Accumulates CombatTimebase delta time in Update and is reset to zero at the end of every
	/// Tick, including a skipped one.
	/// </summary>
	public float m_timeSinceLastTick;

	/// <summary>
	/// Cleared only by Tick when the data asks to skip the first tick, so that skip happens just
	/// once.
	/// </summary>
	public bool m_isFirstTick;

	/// <summary>
	/// Set the first time Update finds the delivery done, so the targeter's FireFX is called only
	/// once.
	/// </summary>
	private bool m_chainedPayloadSet;

	/// <summary>
	/// Makes ReportInactive raise m_onTargetInactive at most once, whether it is called from Update
	/// or from OnComplete.
	/// </summary>
	private bool m_isTargetInactive;

	/// <summary>
	/// Set by ActivateChainedPayload on the first Tick, so the chained payload is activated only
	/// once.
	/// </summary>
	private bool m_isDone;

	/// <summary>
	/// Id of the chained payload registered by the constructor, or -1 when the data names none.
	/// </summary>
	protected int m_chainedPayloadId;

	protected bool m_isProc;

	protected Transform m_worldTarget;

	/// <summary>
	/// First target of the last Execute. GetFirstTarget falls back to the primary target while this
	/// is null.
	/// </summary>
	protected ICombatObject m_firstTarget;

	protected AbilityPayloadTargeter m_targeter;

	protected AbilityPayloadDelivery m_delivery;

	protected List<AbilityPayloadBehavior> m_behaviors;

	protected AbilityPayloadFXMgr m_fxMgr;

	protected Ability m_parent;

	/// <summary>
	/// Both event fields start as empty delegates in the constructor, so they can be invoked
	/// without a null check.
	/// </summary>
	private Action m_onPayloadEnd;

	private Action m_onTargetInactive;

	/// <summary>
	/// The accessors combine handlers into the private delegate fields, which lets the class invoke
	/// them directly.
	/// </summary>
	public event Action IPQ_onPayloadEnd
	{
		add
		{
			this.m_onPayloadEnd = (Action)Delegate.Combine(this.m_onPayloadEnd, value);
		}
		remove
		{
			this.m_onPayloadEnd = (Action)Delegate.Remove(this.m_onPayloadEnd, value);
		}
	}

	public event Action IPQ_onTargetInactive
	{
		add
		{
			this.m_onTargetInactive = (Action)Delegate.Combine(this.m_onTargetInactive, value);
		}
		remove
		{
			this.m_onTargetInactive = (Action)Delegate.Remove(this.m_onTargetInactive, value);
		}
	}

	public bool Activated { get; set; }

	/// <summary>
	/// False when the payload has no soldier query.
	/// </summary>
	public bool IsCommanderPayload
	{
		get
		{
			return this.m_info.Soldier != null && this.m_info.Soldier.IASQ_IsCommander;
		}
	}

	/// <summary>
	/// The four factories differ only in which AbilityManager method assigns the payload id.
	/// CreatePayloadOfMyType derives the new id from an existing one, myId.
	/// </summary>
	public static AbilityPayload CreateForCommander(int seqNum, Ability parent, int abilityLevel, AbilityData data, AbilityDataPayload payloadData, ICombatObject owner, IAbilitySoldierQuery soldier, ICombatObject target, Transform worldTarget, bool isProc)
	{
		int id = AbilityManager.Instance.GetCommanderId(owner);
		return new AbilityPayload(id, seqNum, parent, abilityLevel, data, payloadData, owner, soldier, target, worldTarget, isProc);
	}

	public static AbilityPayload CreateForSoldier(int seqNum, Ability parent, int abilityLevel, AbilityData data, AbilityDataPayload payloadData, ICombatObject owner, IAbilitySoldierQuery soldier, ICombatObject target, Transform worldTarget, bool isProc)
	{
		int id = AbilityManager.Instance.GetSoldierId(owner);
		return new AbilityPayload(id, seqNum, parent, abilityLevel, data, payloadData, owner, soldier, target, worldTarget, isProc);
	}

	public static AbilityPayload CreateForDummy(int seqNum, Ability parent, int abilityLevel, AbilityData data, AbilityDataPayload payloadData, ICombatObject owner, IAbilitySoldierQuery soldier, ICombatObject target, Transform worldTarget, bool isProc)
	{
		int id = AbilityManager.Instance.GetDummyId(owner);
		return new AbilityPayload(id, seqNum, parent, abilityLevel, data, payloadData, owner, soldier, target, worldTarget, isProc);
	}

	public static AbilityPayload CreatePayloadOfMyType(int seqNum, Ability parent, int myId, int abilityLevel, AbilityData data, AbilityDataPayload payloadData, ICombatObject owner, IAbilitySoldierQuery soldier, ICombatObject target, Transform worldTarget, bool isProc)
	{
		int id = AbilityManager.Instance.GetIdOfMyType(owner, myId);
		return new AbilityPayload(id, seqNum, parent, abilityLevel, data, payloadData, owner, soldier, target, worldTarget, isProc);
	}

	/// <summary>
	/// Builds the payload's targeter, delivery and behaviors from its data, and registers the
	/// payload chained after it (of the same id type) so that it can be activated when this one
	/// is delivered.
	/// </summary>
	protected AbilityPayload(int id, int seqNum, Ability parent, int abilityLevel, AbilityData data, AbilityDataPayload payloadData, ICombatObject owner, IAbilitySoldierQuery soldier, ICombatObject target, Transform worldTarget, bool isProc)
	{
		// The owner is passed twice, once as the owner and once as the initial delivery initiator.
		// A preceding payload replaces the initiator through IPQ_SetDeliveryInitiator when it
		// chains into this one.
		this.m_info = new PayloadInfo(id, seqNum, abilityLevel, data, payloadData, owner, soldier, target, owner);
		this.m_parent = parent;
		this.m_worldTarget = worldTarget;
		this.m_isProc = isProc;
		this.m_isFirstTick = true;
		this.m_tickTime = payloadData.GetTickTime(abilityLevel);
		this.m_onPayloadEnd = delegate { };
		this.m_onTargetInactive = delegate { };
		// CreateTargeter reads m_info and m_worldTarget, so both must be assigned before this
		// call.
		this.m_targeter = this.CreateTargeter();
		this.m_delivery = this.CreateDelivery(payloadData.Delivery);
		this.m_behaviors = new List<AbilityPayloadBehavior>();
		// Adds one behavior per data entry. The payload's Type, not the behavior's, picks the
		// class.
		foreach (AbilityDataBehavior behaviorData in payloadData.Behaviors)
		{
			this.m_behaviors.Add(this.CreateBehavior(payloadData.Type, behaviorData));
		}
		this.m_fxMgr = new AbilityPayloadFXMgr(payloadData.FXPack.TargetFX);
		this.m_chainedPayloadId = -1;
		// Building the chained payload runs this same constructor, so the whole chain of named
		// payloads is created and registered up front.
		AbilityDataPayload chained = AbilityDataPayload.GetAbilityDataPayload(payloadData.ChainedPayloadName);
		if (chained != null)
		{
			// The chained payload is only registered here; ActivateChainedPayload activates it
			// later by looking it up by id.
			AbilityPayload next = CreatePayloadOfMyType(seqNum, parent, id, abilityLevel, data, chained, owner, soldier, target, worldTarget, isProc);
			AbilityManager.Instance.RegisterPayload(next);
			this.m_chainedPayloadId = next.GetId();
		}
	}

	public void SetSequenceNumber(int seqNum)
	{
		this.m_info.SequenceNumber = seqNum;
	}

	private AbilityPayloadTargeter CreateTargeter()
	{
		// Paired shapes share one class, for example ATS_Random and ATS_RandomUnique. An unknown
		// shape logs an error and falls back to the base targeter.
		switch (this.m_info.PayloadData.TargetShape)
		{
		case AbilityTargetShape.ATS_Single:
			return new AbilityPayloadTargeterSingle(this.m_info, this.m_worldTarget);
		case AbilityTargetShape.ATS_Wave:
			return new AbilityPayloadTargeterWave(this.m_info, this.m_worldTarget);
		case AbilityTargetShape.ATS_Line:
			return new AbilityPayloadTargeterLine(this.m_info, this.m_worldTarget);
		case AbilityTargetShape.ATS_Radius:
			return new AbilityPayloadTargeterRadius(this.m_info, this.m_worldTarget);
		case AbilityTargetShape.ATS_Splash:
			return new AbilityPayloadTargeterSplash(this.m_info, this.m_worldTarget);
		case AbilityTargetShape.ATS_Team:
		case AbilityTargetShape.ATS_TeamWithCaster:
			return new AbilityPayloadTargeterTeam(this.m_info, this.m_worldTarget);
		case AbilityTargetShape.ATS_Random:
		case AbilityTargetShape.ATS_RandomUnique:
			return new AbilityPayloadTargeterRandom(this.m_info, this.m_worldTarget);
		case AbilityTargetShape.ATS_Nearest:
		case AbilityTargetShape.ATS_NearestUnique:
			return new AbilityPayloadTargeterNearest(this.m_info, this.m_worldTarget);
		case AbilityTargetShape.ATS_NearestDamaged:
			return new AbilityPayloadTargeterNearestDamaged(this.m_info, this.m_worldTarget);
		case AbilityTargetShape.ATS_Deploy:
			return new AbilityPayloadTargeterDeploy(this.m_info, this.m_worldTarget);
		default:
			Debug.LogError("Unknown Targeting Type " + this.m_info.PayloadData.TargetShape.ToString());
			return new AbilityPayloadTargeter(this.m_info, this.m_worldTarget);
		}
	}

	private AbilityPayloadDelivery CreateDelivery(AbilityPayloadDeliveryType eDelivery)
	{
		// Plain and homing projectiles share AbilityPayloadDeliveryProjectile. An unknown type
		// logs an error and uses the base delivery.
		switch (eDelivery)
		{
		case AbilityPayloadDeliveryType.APD_Instant:
			return new AbilityPayloadDeliveryInstant(this.m_info);
		case AbilityPayloadDeliveryType.APD_Projectile:
		case AbilityPayloadDeliveryType.APD_HomingProjectile:
			return new AbilityPayloadDeliveryProjectile(this.m_info);
		default:
			Debug.LogError("Unknown delivery type " + eDelivery.ToString());
			return new AbilityPayloadDelivery(this.m_info);
		}
	}

	private AbilityPayloadBehavior CreateBehavior(AbilityPayloadType type, AbilityDataBehavior behaviorData)
	{
		// APBT_Invalid always becomes a stub, whatever the payload type.
		if (behaviorData.Type == AbilityPayloadBehaviorType.APBT_Invalid)
		{
			Debug.LogError(string.Concat(new object[]
			{
				"Stub Behavior: ",
				behaviorData.Type.ToString(),
				"\nVerify on output this was intended."
			}));
			return new AbilityPayloadBehaviorStub(this.m_info, behaviorData, this.m_isProc);
		}
		// APT_BasicAttack shares the fire-once class with APT_FireOnce. Invalid and unknown
		// payload types get a stub, which reports done from construction.
		switch (type)
		{
		case AbilityPayloadType.APT_FireOnce:
		case AbilityPayloadType.APT_BasicAttack:
			return new AbilityPayloadBehaviorFireOnce(this.m_info, behaviorData, this.m_isProc);
		case AbilityPayloadType.APT_Persistent:
			return new AbilityPayloadBehaviorPersistent(this.m_info, behaviorData, this.m_isProc);
		case AbilityPayloadType.APT_Invalid:
			return new AbilityPayloadBehaviorStub(this.m_info, behaviorData, this.m_isProc);
		default:
			Debug.LogError(string.Concat(new object[]
			{
				"Unknown Behavior Type ",
				type.ToString(),
				"\nAdding a default behavior stub"
			}));
			return new AbilityPayloadBehaviorStub(this.m_info, behaviorData, this.m_isProc);
		}
	}

	public IList<ICombatObject> GetPreCalculatedTargets()
	{
		List<ICombatObject> list = new List<ICombatObject>();
		// Own targets are counted only when the data has a damage behavior. The chained payload's
		// precalculated targets are then appended, and that call recurses down the chain.
		if (this.m_info.PayloadData.HasDamageBehavior())
		{
			list.AddRange(this.m_targeter.GetPreCalculatedTargets());
		}
		if (this.m_chainedPayloadId != -1)
		{
			IAbilityPayloadQuery payload = AbilityManager.Instance.GetPayload(this.m_chainedPayloadId);
			if (payload != null)
			{
				list.AddRange(payload.IPQ_GetPrecalculatedTargets());
			}
		}
		return list;
	}

	public void SetFlankBonus(FlankBonus state)
	{
		// Every behavior gets the same flank state, and each passes it into the damage commands it
		// issues.
		using (List<AbilityPayloadBehavior>.Enumerator enumerator = this.m_behaviors.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				AbilityPayloadBehavior behavior = enumerator.Current;
				behavior.FlankBonus = state;
			}
		}
	}

	public void Execute()
	{
		// Plays the execute FX only for a commander. Soldier is dereferenced here without a null
		// check.
		if (this.m_info.Soldier.IASQ_IsCommander)
		{
			this.PlayExecuteFX();
		}
		IList<ICombatObject> targets = this.m_targeter.GetTargets();
		// Records the first target before delivery starts, so a later chained activation can pass
		// it on as the initiator.
		this.SetFirstTarget(targets);
		this.m_delivery.Start(targets);
		// A delivery that is finished by Start ticks right away. Otherwise Update ticks once the
		// delivery reports done.
		if (this.m_delivery.IsDone())
		{
			this.Tick(targets);
		}
	}

	public void Update()
	{
		// Time is added before the checks below, so the tick test already counts this frame.
		this.m_timeSinceLastTick += CombatTimebase.Instance.DeltaTime;
		this.m_targeter.Update();
		this.m_delivery.Update();
		using (List<AbilityPayloadBehavior>.Enumerator enumerator = this.m_behaviors.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				AbilityPayloadBehavior behavior = enumerator.Current;
				behavior.Update();
			}
		}

		if (!m_chainedPayloadSet && m_delivery.IsDone())
		{
			this.m_targeter.FireFX();
			m_chainedPayloadSet = true;
		}
		// A tick needs three things: the delivery is done, the targeter or some behavior is still
		// active, and more than m_tickTime has passed since the last tick. For example, with a
		// tick time of 0.5 and frames of 0.2, the timer reads 0.2, 0.4 and then 0.6, so the third
		// frame ticks and resets it to 0.
		if (this.m_delivery.IsDone() && ((!this.m_targeter.IsDone() || !this.AreBehaviorsDone()) && this.m_timeSinceLastTick > this.m_tickTime))
		{
			this.Tick(this.m_targeter.GetTargets());
		}
		// Target-inactive is raised as soon as the targeter is done, even while behaviors still
		// run.
		if (this.m_targeter.IsDone())
		{
			this.ReportInactive();
		}
	}

	protected void Tick(IList<ICombatObject> targets)
	{
		// With SkipFirstTick set, the first call runs no behaviors, but it still activates the
		// chain and resets the timer below.
		bool skipTick = false;
		if (this.m_isFirstTick)
		{
			bool skipFirstTick = this.m_info.PayloadData.SkipFirstTick;
			if (skipFirstTick)
			{
				this.m_isFirstTick = false;
				skipTick = true;
			}
		}
		if (!skipTick)
		{
			using (List<AbilityPayloadBehavior>.Enumerator enumerator = this.m_behaviors.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					AbilityPayloadBehavior behavior = enumerator.Current;
					behavior.Execute(targets, this.m_targeter.GetCurrentTargetLocation(), this.m_targeter.GetAttackDirection());
				}
			}
			// Only persistent payloads hand their targets to the FX manager, and they do so on
			// every executed tick.
			if (this.m_info.PayloadData.Type == AbilityPayloadType.APT_Persistent)
			{
				this.m_fxMgr.ProcessTargets(targets);
			}
			if (this.m_parent != null)
			{
				// Reports the army ids collected so far; the behaviors add these to TargetedArmies
				// as they execute.
				this.m_parent.UpdateTargetsHit(this.m_info.SequenceNumber, this.m_info.TargetedArmies);
			}
			this.m_targeter.ClearTargets();
		}
		// The chained payload is activated on the first Tick, whether or not that tick was
		// skipped.
		this.ActivateChainedPayload();
		this.m_timeSinceLastTick = 0f;
	}

	public bool IsDone()
	{
		// The payload is done when delivery, targeter and all behaviors are done. It is also done
		// early when DestroyOnOwnerDeath is set and the owner is dead.
		bool result = this.m_delivery.IsDone() && this.m_targeter.IsDone() && this.AreBehaviorsDone();
		bool destroyOnOwnerDeath = this.m_info.PayloadData.DestroyOnOwnerDeath;
		return result || (destroyOnOwnerDeath && !this.m_info.Owner.ICO_IsAlive);
	}

	private bool AreBehaviorsDone()
	{
		// An empty behavior list counts as done.
		using (List<AbilityPayloadBehavior>.Enumerator enumerator = this.m_behaviors.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				AbilityPayloadBehavior behavior = enumerator.Current;
				if (!behavior.IsDone())
				{
					return false;
				}
			}
		}
		return true;
	}

	public int GetId()
	{
		return this.m_info.PayloadId;
	}

	public void OnComplete()
	{
		// The parts are completed first. ReportInactive does nothing if Update already reported.
		// The end event then fires, and the FX are shut down last.
		this.m_targeter.OnComplete();
		this.m_delivery.OnComplete();
		using (List<AbilityPayloadBehavior>.Enumerator enumerator = this.m_behaviors.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				AbilityPayloadBehavior behavior = enumerator.Current;
				behavior.OnComplete();
			}
		}
		this.OnPayloadFinished();
		this.ReportInactive();
		this.m_onPayloadEnd();
		this.m_fxMgr.Shutdown();
	}

	private void ReportInactive()
	{
		if (!this.m_isTargetInactive)
		{
			this.m_onTargetInactive();
			this.m_isTargetInactive = true;
		}
	}

	private void PlayExecuteFX()
	{
		if (!string.IsNullOrEmpty(this.m_info.PayloadData.FXPack.ExecuteFX))
		{
			IFXInstance fxinstance = FXMgr.PlayFX(this.m_info.PayloadData.FXPack.ExecuteFX, this.m_info.Soldier.IASQ_LaunchPoint, default(Quaternion));
			NGUITools.SetLayer(fxinstance.GameObject, this.m_info.Soldier.IASQ_GameObject.layer);
		}
	}

	private void OnPayloadFinished()
	{
	}

	private void ActivateChainedPayload()
	{
		if (!this.m_isDone)
		{
			this.m_isDone = true;
			if (this.m_chainedPayloadId != -1)
			{
				IAbilityPayloadQuery payload = AbilityManager.Instance.GetPayload(this.m_chainedPayloadId);
				if (payload != null)
				{
					// The chained payload receives the accumulated army ids and the first target,
					// or the primary target if there was none, before it is activated.
					payload.IPQ_SetTargetedArmies(this.m_info.TargetedArmies);
					payload.IPQ_SetDeliveryInitiator(this.GetFirstTarget());
					AbilityManager.Instance.ActivatePayload(this.m_chainedPayloadId);
					// Logging follows the debug flag that matches the soldier kind: commander or
					// regular soldier.
					if ((this.m_info.Soldier.IASQ_IsCommander && AbilityManager.Instance.DebugEnabled) || (!this.m_info.Soldier.IASQ_IsCommander && AbilityManager.Instance.SoldierDebugEnabled))
					{
						string text = string.Format("{0} ability \"{1}\" deliver payload \"{2}\"", this.m_info.Owner.ICO_Id.ToString(), this.m_info.AbilityData.Name, this.m_info.PayloadData.Name);
						Debug.Log(text);
					}
				}
				else
				{
					// If the registered id no longer resolves, this only logs a warning, and the
					// chain is not retried because m_isDone is already set.
					Debug.LogWarning("Delaying payload " + this.m_info.PayloadData.ChainedPayloadName + " not found for delivery ammass Id: " + this.m_chainedPayloadId);
				}
			}
		}
	}

	protected void SetFirstTarget(IList<ICombatObject> targets)
	{
		// An empty list leaves the previous first target in place.
		if (targets.Count > 0)
		{
			this.m_firstTarget = targets[0];
		}
	}

	protected ICombatObject GetFirstTarget()
	{
		if (this.m_firstTarget == null)
		{
			return this.m_info.PrimaryTarget;
		}
		return this.m_firstTarget;
	}

	public int IPQ_Id
	{
		get
		{
			return this.GetId();
		}
	}

	public Vector3 IPQ_TargetPoint
	{
		get
		{
			return this.m_targeter.GetCurrentTargetLocation().position;
		}
	}

	public float IPQ_targetRadius
	{
		get
		{
			return this.m_targeter.TargetRadius;
		}
	}

	public AbilityDataPayload IPQ_Data
	{
		get
		{
			return this.m_info.PayloadData;
		}
	}

	public FlankBonus IPQ_FlankBonus
	{
		set
		{
			this.SetFlankBonus(value);
		}
	}

	public void IPQ_OnProjectileFired(int initiatorId, int targetId)
	{
		this.m_delivery.OnProjectileFired(initiatorId, targetId);
	}

	public void IPQ_SetTargetedArmies(IEnumerable<int> targetedArmies)
	{
		// Replaces the set rather than merging into it, so the chained payload ends up with
		// exactly the predecessor's ids.
		this.m_info.TargetedArmies.Clear();
		this.m_info.TargetedArmies.UnionWith(targetedArmies);
	}

	public void IPQ_SetDeliveryInitiator(ICombatObject initiator)
	{
		this.m_info.Initiator = initiator;
	}

	public IList<ICombatObject> IPQ_GetPrecalculatedTargets()
	{
		return this.GetPreCalculatedTargets();
	}
}
