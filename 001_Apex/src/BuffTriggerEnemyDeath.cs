using System.Collections.Generic;

/// <summary>
/// Triggers buffs when enemies die
/// Currently the only reason this exists is to track the death of marked target, in cases like Light and Darkness
/// </summary>
public class BuffTriggerEnemyDeath : BuffTrigger
{

    private IList<Army> armies;

    public BuffTriggerEnemyDeath(AbilityDataBehavior behaviorData, ICombatObject initiator, ICombatObject target, int payloadId, float param, bool isRetriggerable)
        : base(behaviorData, initiator, target, payloadId, param, isRetriggerable)
    {
        // Fetched again on Reset so the enemy list reflects the current battle.
        armies = CombatMgr.Instance.GetAllEnemies(initiator.ICO_Team);
        m_monitoredArmy = initiator;
    }

    public override void Reset()
    {
        base.Reset();
        armies = CombatMgr.Instance.GetAllEnemies(m_monitoredArmy.ICO_Team);
    }
}
