using System.Collections.Generic;

/// <summary>
/// Triggers buffs when allies die
/// Currently the only reason this exists is to track the death of the owner, in cases like The Pact
/// </summary>
public class BuffTriggerAllyDeath : BuffTrigger
{

    private IList<Army> m_allies;

    public BuffTriggerAllyDeath(AbilityDataBehavior behaviorData, ICombatObject initiator, ICombatObject target, int payloadId, float param, bool isRetriggerable)
        : base(behaviorData, initiator, target, payloadId, param, isRetriggerable)
    {
        // The ally list is fetched again on Reset so units that joined later are included.
        m_allies = CombatMgr.Instance.GetAllFriends(initiator.ICO_Team);
        m_monitoredArmy = initiator;
    }

    public override void Reset()
    {
        base.Reset();
        m_allies = CombatMgr.Instance.GetAllFriends(m_monitoredArmy.ICO_Team);
    }
}
