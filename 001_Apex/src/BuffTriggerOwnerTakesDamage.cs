/// <summary>
/// Buff trigger that returns if the owner takes further damage.
/// </summary>
public class BuffTriggerOwnerTakesDamage : BuffTrigger
{
    
    /// <summary>
    /// Baseline hp taken at construction and again on Reset; any drop below it triggers, while
    /// healing above it does not.
    /// </summary>
    private int m_cachedHealth;

    public BuffTriggerOwnerTakesDamage(AbilityDataBehavior behaviorData, ICombatObject initiator, ICombatObject target, int payloadId, float param, bool isRetriggerable)
        : base(behaviorData, initiator, target, payloadId, param, isRetriggerable)
    {
        m_monitoredArmy = initiator;
        m_cachedHealth = m_monitoredArmy.ICO_Stats.CurrentHp;
    }

    protected override bool InternalTriggerActive()
    {
        if (m_monitoredArmy.ICO_Stats.CurrentHp < m_cachedHealth)
            return true;

        return false;
    }

    public override void Reset()
    {
        base.Reset();
        // Re-baselining means only damage taken after the reset counts.
        m_cachedHealth = m_monitoredArmy.ICO_Stats.CurrentHp;
    }
}
