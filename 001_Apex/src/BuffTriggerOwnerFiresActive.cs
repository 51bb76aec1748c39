/// <summary>
/// Buff trigger that fires when the owner fires an active
/// </summary>
public class BuffTriggerOwnerFiresActive : BuffTrigger
{

    /// <summary>
    /// Latched by the initiator's active-fire event and cleared only by Reset.
    /// </summary>
    private bool m_fired;

    public BuffTriggerOwnerFiresActive(AbilityDataBehavior behaviorData, ICombatObject initiator, ICombatObject target, int payloadId, float param, bool isRetriggerable)
        : base(behaviorData, initiator, target, payloadId, param, isRetriggerable)
    {
        m_monitoredArmy = initiator;
        // Subscribes to the initiator, not the target.
        m_monitoredArmy.ICO_OnActiveAbilityFired += OnAttackFired;

        m_fired = false;
    }

    protected override bool InternalTriggerActive()
    {
        if (m_fired)
            return true;

        return false;
    }

    public override void Reset()
    {
        base.Reset();
        m_fired = false;
    }

    public void OnAttackFired()
    {
        m_fired = true;
    }

    /// <summary>
    /// Unsubscribes from the initiator so a finished buff stops receiving fire events.
    /// </summary>
    public override void OnComplete()
    {
        base.OnComplete();
        m_monitoredArmy.ICO_OnActiveAbilityFired -= OnAttackFired;
    }
}
