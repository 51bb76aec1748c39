using UnityEngine;

/// <summary>
/// Buff trigger that generates a random percentage
/// </summary>
public class BuffTriggerPercentChance : BuffTrigger
{

    private float percentChance;
    private bool hasRolled;
    private bool m_triggered;

    public BuffTriggerPercentChance(AbilityDataBehavior behaviorData, ICombatObject initiator, ICombatObject target, int payloadId, float param, bool isRetriggerable)
        : base(behaviorData, initiator, target, payloadId, param, isRetriggerable)
    {
        m_monitoredArmy = target;
        percentChance = param;

        hasRolled = false;
        m_triggered = false;

        // Cannot be polled each frame, or it would roll every frame; it rolls once per arming when
        // someone queries it.
        m_canBePolled = false;
    }

    protected override bool InternalTriggerActive()
    {
        if (!hasRolled && m_enabled)
        {
            hasRolled = true;

            // With int arguments, Random.Range gives a whole number from 0 to 99, so a parameter
            // of 30 succeeds on 30 of 100 rolls and 0 never succeeds.
            float randomGen = Random.Range(0, 100);

            if (percentChance > randomGen)
            {
                m_triggered = true;
            }
        }

        return m_triggered;
    }

    public override void Rearm()
    {
        base.Rearm();

        hasRolled = false;
        m_triggered = false;
    }
}
