/// <summary>
/// The basic attack of one soldier of an army: the army's default ability, cast by the soldier at
/// the target it picked. Unlike the commander's cast it has no energy, cooldown or presentation:
/// each attack queues the ability's payloads as soldier payloads, and the attack's hit frame
/// (Execute) sends them.
/// </summary>
public class AbilitySoldier : Ability
{
	public AbilitySoldier(string abilityName, ICombatObject owner)
		: base(abilityName, owner)
	{
	}

	public override bool Start(IAbilitySoldierQuery soldier, ICombatObject target)
	{
		if (target == null || !target.ICO_IsAlive)
		{
			return false;
		}
		m_commander = soldier;
		m_target = target;
		m_isCancelled = false;
		m_isRunning = true;
		m_firingSequence++;
		CancelPendingPayloads();
		FireOffPayloads(m_firingSequence);
		return true;
	}

	public override void Execute()
	{
		if (m_isCancelled || !m_isRunning)
		{
			return;
		}
		m_isRunning = false;
		foreach (int id in m_pendingPayloads)
		{
			AbilityManager.Instance.ActivatePayload(id);
		}
		m_pendingPayloads.Clear();
	}
}
