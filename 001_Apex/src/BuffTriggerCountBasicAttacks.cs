/// <summary>
/// Buff trigger that waits for the monitored army to fire 'm' basic attacks
/// and then it will return that the Buff's condition has been met
/// </summary>
public class BuffTriggerCountBasicAttacks : BuffTrigger
{

    private int m_attacksLeft;
    private int m_attacksTotal;

    public BuffTriggerCountBasicAttacks(AbilityDataBehavior behaviorData, ICombatObject initiator, ICombatObject target, int payloadId, float param, bool isRetriggerable)
        : base(behaviorData, initiator, target, payloadId, param, isRetriggerable)
    {
        m_monitoredArmy = target;
        // The parameter is the attack count, cut to an int; the trigger is met when total is at
        // least this count.
        m_attacksLeft = (int)param;
        m_monitoredArmy.ICO_OnBasicAbilityFired += OnAttackFired;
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
        m_attacksTotal = 0;
    }

    public void OnAttackFired()
    {
        m_attacksTotal++;
    }

    public override void OnComplete()
    {
        base.OnComplete();
        m_monitoredArmy.ICO_OnBasicAbilityFired -= OnAttackFired;
    }
}
