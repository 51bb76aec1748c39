/*
 * Base for buff and proc triggers. TriggerActive returns the subclass's InternalTriggerActive only
 * while the trigger is enabled and, for a non-retriggerable trigger, not yet reset. Subclasses
 * override Update, Rearm, Reset and OnComplete to poll state, clear per-fire state and drop event
 * subscriptions. CreateTrigger maps each trigger type to its subclass. For an unknown type it logs
 * an error and falls back to a stub that always reads true.
 */
using UnityEngine;
using net.velmevel.proto;

/// <summary>
/// Base trigger that decides when the condition of a buff has been met
/// </summary>
public class BuffTrigger
{
    #region Fields
    protected AbilityDataBehavior m_behaviorData;
    /// <summary>
    /// Set to the target here; several subclasses replace it with the initiator in their
    /// constructors.
    /// </summary>
    protected ICombatObject m_monitoredArmy;
    protected int m_payloadId = -1;
    /// <summary>
    /// Cleared by Disable and set by Enable; while false, TriggerActive returns false.
    /// </summary>
    protected bool m_enabled = true;

    protected bool m_isRetriggerable;
    /// <summary>
    /// Set by Reset and never cleared, so a non-retriggerable trigger stops firing for good after
    /// its first Reset.
    /// </summary>
    protected bool m_hasBeenReset;

    /// <summary>
    /// False tells Buff not to poll this trigger from Update; BuffTriggerPercentChance clears it.
    /// </summary>
    protected bool m_canBePolled = true;
    #endregion

    /// <summary>
    /// param and initiator are not stored here; subclasses read them in their own constructors.
    /// </summary>
    public BuffTrigger(AbilityDataBehavior behaviorData, ICombatObject initiator, ICombatObject target, int payloadId, float param, bool isRetriggerable)
    {
        m_behaviorData = behaviorData;
        m_monitoredArmy = target;
        m_payloadId = payloadId;

        m_isRetriggerable = isRetriggerable;
    }

    public bool CanBePolled { get { return m_canBePolled; } }

    public bool TriggerActive()
    {
        if (!m_enabled)
            return false;

        if (!CanTrigger())
            return false;

        return InternalTriggerActive();
    }

    protected virtual bool InternalTriggerActive() { return false; }
    public virtual void Update() { }

    /// <summary>
    /// Reset marks the trigger as reset and then rearms it, while Rearm alone clears only per-fire
    /// state.
    /// </summary>
    public virtual void Reset()
    {
        m_hasBeenReset = true;
        Rearm();
    }

    public virtual void Rearm() { }

    public void Disable()
    {
        m_enabled = false;
    }

    public void Enable()
    {
        m_enabled = true;
    }

    public virtual void OnComplete() { }

    private bool CanTrigger()
    {
        if (!m_isRetriggerable)
        {
            if (m_hasBeenReset)
                return false;
        }

        return true;
    }

    /// <summary>
    /// Every case passes the same arguments; an unlisted type, ABTT_Invalid included, logs an error
    /// and gets a stub.
    /// </summary>
    public static BuffTrigger CreateTrigger(net.velmevel.proto.AbilityBuffTriggerType type, AbilityDataBehavior behaviorData, ICombatObject initiator, ICombatObject target, int payloadId, float param, bool isRetriggerable)
    {
        switch (type)
        {
            case AbilityBuffTriggerType.ABTT_None:
                return new BuffTriggerStub(behaviorData, initiator, target, payloadId, param, isRetriggerable);
            case AbilityBuffTriggerType.ABTT_OwnerTakesDamage:
                return new BuffTriggerOwnerTakesDamage(behaviorData, initiator, target, payloadId, param, isRetriggerable);
            case AbilityBuffTriggerType.ABTT_TargetTakesDamage:
                return new BuffTriggerTargetTakesDamage(behaviorData, initiator, target, payloadId, param, isRetriggerable);
            case AbilityBuffTriggerType.ABTT_OnExitTargetRadius:
                return new BuffTriggerOnExitTargetRadius(behaviorData, initiator, target, payloadId, param, isRetriggerable);
            case AbilityBuffTriggerType.ABTT_CountBasicAttacks:
                return new BuffTriggerCountBasicAttacks(behaviorData, initiator, target, payloadId, param, isRetriggerable);
            case AbilityBuffTriggerType.ABTT_CountActiveAttacks:
                return new BuffTriggerCountActiveAttacks(behaviorData, initiator, target, payloadId, param, isRetriggerable);
            case AbilityBuffTriggerType.ABTT_HealthLessThanPct:
                return new BuffTriggerHealthLessThan(behaviorData, initiator, target, payloadId, param, isRetriggerable);
            case AbilityBuffTriggerType.ABTT_EnemyDeath:
                return new BuffTriggerEnemyDeath(behaviorData, initiator, target, payloadId, param, isRetriggerable);
            case AbilityBuffTriggerType.ABTT_AllyDeath:
                return new BuffTriggerAllyDeath(behaviorData, initiator, target, payloadId, param, isRetriggerable);
            case AbilityBuffTriggerType.ABTT_ActiveKilledTarget:
                return new BuffTriggerActiveKilledTarget(behaviorData, initiator, target, payloadId, param, isRetriggerable);
            case AbilityBuffTriggerType.ABTT_OwnerFiresActive:
                return new BuffTriggerOwnerFiresActive(behaviorData, initiator, target, payloadId, param, isRetriggerable);
            case AbilityBuffTriggerType.ABTT_PercentChance:
                return new BuffTriggerPercentChance(behaviorData, initiator, target, payloadId, param, isRetriggerable);
            default:
                UnityEngine.Debug.LogError(j.StringTable.Get(29596) + type.ToString());
                return new BuffTriggerStub(behaviorData, initiator, target, payloadId, param, isRetriggerable);
        }
    }
}
