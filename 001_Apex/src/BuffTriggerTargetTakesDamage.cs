/// <summary>
/// A trigger that fires once the target's current HP falls below a baseline, which is taken at
/// construction and again on every Reset.
/// </summary>
public class BuffTriggerTargetTakesDamage : BuffTrigger
{
    private int m_initialHp;

    public BuffTriggerTargetTakesDamage(AbilityDataBehavior behaviorData, ICombatObject initiator, ICombatObject target, int payloadId, float param, bool isRetriggerable)
        : base(behaviorData, initiator, target, payloadId, param, isRetriggerable)
    {
        m_monitoredArmy = target;
        m_initialHp = m_monitoredArmy.ICO_Stats.CurrentHp;
    }

    protected override bool InternalTriggerActive()
    {
        if (m_monitoredArmy.ICO_Stats.CurrentHp < m_initialHp)
        {
            return true;
        }

        return false;
    }
    public override void Reset()
    {
        base.Reset();

        // The current HP becomes the new baseline, so only damage after the reset makes the
        // trigger fire again.
        m_initialHp = m_monitoredArmy.ICO_Stats.CurrentHp;
    }
}
