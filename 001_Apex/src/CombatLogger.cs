using UnityEngine;

/// <summary>
/// Writes each combat transaction to the log, for the armies that ask for their combat to be
/// logged.
/// </summary>
public static class CombatLogger
{
	public static void LogTransaction(CombatTransaction transaction)
	{
		bool attackerLogs = transaction.m_attacker != null && transaction.m_attacker.ICO_LogCombat;
		bool targetLogs = transaction.m_target != null && transaction.m_target.ICO_LogCombat;
		if (!attackerLogs && !targetLogs)
		{
			return;
		}
		Debug.Log(string.Format("[{0:0.00}] {1} -> {2} {3}/{4}: {5} (stat {6}, def {7}, crit {8} x{9}, turtle {10}, shield {11})",
			CombatTimebase.Instance.TotalTime,
			transaction.m_attacker != null ? transaction.m_attacker.ICO_Name : "-",
			transaction.m_target != null ? transaction.m_target.ICO_Name : "-",
			transaction.m_abilityData != null ? transaction.m_abilityData.Name : "-",
			transaction.m_behaviorData != null ? transaction.m_behaviorData.Name : "-",
			transaction.m_damage, transaction.m_targetStatValue, transaction.m_targetDefense,
			transaction.m_isCrit, transaction.m_critModifier, transaction.m_targetIsTurtle, transaction.m_shieldAbsorbed));
	}
}
