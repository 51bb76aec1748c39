/// <summary>
/// Returns whether health is at or below the percentage specified
/// </summary>
public class BuffTriggerHealthLessThan : BuffTrigger
{

    /// <summary>
    /// Threshold in percent, e.g. 25 means a quarter of max hp.
    /// </summary>
    float percentage;

    public BuffTriggerHealthLessThan(AbilityDataBehavior behaviorData, ICombatObject initiator, ICombatObject target, int payloadId, float param, bool isRetriggerable)
        : base(behaviorData, initiator, target, payloadId, param, isRetriggerable)
    {
        m_monitoredArmy = initiator;
        percentage = param;
    }

    protected override bool InternalTriggerActive()
    {
        float current = m_monitoredArmy.ICO_Stats.CurrentHp;
        float max = m_monitoredArmy.ICO_Stats.MaxHp;

        // e.g. 30 of 120 hp gives 25, which triggers at a threshold of 25 because the test is at
        // or below.
        float currentPercentage = (current / max) * 100.0f;

        if (currentPercentage <= percentage)
            return true;

        return false;
    }
}
