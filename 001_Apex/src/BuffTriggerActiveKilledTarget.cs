using System.Collections.Generic;

/// <summary>
/// Triggers when an enemy is killed by the initiator's active ability
/// Sets the trigger back to false when it is reset
/// </summary>
public partial class BuffTriggerActiveKilledTarget : BuffTrigger
{

    private List<ICombatObject> m_enemies = new List<ICombatObject>();

    private bool m_activeKilledTarget;

    public BuffTriggerActiveKilledTarget(AbilityDataBehavior behaviorData, ICombatObject initiator, ICombatObject target, int payloadId, float param, bool isRetriggerable)
        : base(behaviorData, initiator, target, payloadId, param, isRetriggerable)
    {
        // Watches kills made by the initiator, not by the buff target.
        m_monitoredArmy = initiator;
        m_activeKilledTarget = false;

        SubscribeEnemyDeaths();
    }

    protected override bool InternalTriggerActive()
    {
        return m_activeKilledTarget;
    }

    public override void Reset()
    {
        base.Reset();
        SubscribeEnemyDeaths();

        m_activeKilledTarget = false;
    }

    public override void OnComplete()
    {
        base.OnComplete();
        UnsubscribeEnemyDeaths();
    }

    #region Private Methods
    /// <summary>
    /// Counts only kills where the monitored unit landed the last hit with an attack that was not a
    /// basic attack.
    /// </summary>
    public void OnEnemyDeath(ICombatObject publisher)
    {
        if (publisher != null && publisher.ICO_LastAttacker == m_monitoredArmy.ICO_Id)
        {
            if (!publisher.ICO_LastAttackData.IsBasicAttack())
                m_activeKilledTarget = true;
        }
    }

    /// <summary>
    /// Listens to the deaths of the monitored unit's living enemies, dropping any earlier list.
    /// </summary>
    private void SubscribeEnemyDeaths()
    {
        UnsubscribeEnemyDeaths();
        foreach (Army enemy in CombatMgr.Instance.GetAllEnemies(m_monitoredArmy.ICO_Team))
        {
            enemy.ICO_OnDeath += OnEnemyDeath;
            m_enemies.Add(enemy);
        }
    }

    private void UnsubscribeEnemyDeaths()
    {
        foreach (ICombatObject col in m_enemies)
        {
            col.ICO_OnDeath -= OnEnemyDeath;
        }

        m_enemies.Clear();
    }
    #endregion
}
