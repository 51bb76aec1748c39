/// <summary>
/// Buff trigger that waits for the monitored army to fire X active attacks
/// and then it will return that the Buff's condition has been met
/// </summary>
public class BuffTriggerCountActiveAttacks : BuffTrigger
{

    private int m_attacksLeft;
    private int m_attacksTotal;

    public BuffTriggerCountActiveAttacks(AbilityDataBehavior behaviorData, ICombatObject initiator, ICombatObject target, int payloadId, float param, bool isRetriggerable)
        : base(behaviorData, initiator, target, payloadId, param, isRetriggerable)
    {
        m_monitoredArmy = target;
        // The parameter is the attack count, cut to an int, so 2.9 means 2. A count of 0 makes the
        // trigger active at once.
        m_attacksLeft = (int)param;
        m_monitoredArmy.ICO_OnActiveAbilityFired += OnAttackFired;
    }

    protected override bool InternalTriggerActive()
    {
        if (m_attacksTotal >= m_attacksLeft)
            return true;

        return false;
    }

    public override void Reset()
    {
        base.Reset();
        // Only the counter is cleared; the event stays subscribed until OnComplete.
        m_attacksTotal = 0;
    }

    public void OnAttackFired()
    {
        m_attacksTotal++;
    }

    public override void OnComplete()
    {
        base.OnComplete();
        m_monitoredArmy.ICO_OnActiveAbilityFired -= OnAttackFired;
    }
}
