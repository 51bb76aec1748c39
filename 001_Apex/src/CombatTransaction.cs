/// <summary>
/// The record of one damage, heal or buff an army dealt to another, as the combat math worked it
/// out; the armies' combat stats count it and the combat log writes it.
/// </summary>
public class CombatTransaction
{
	public ICombatObject m_attacker;
	public Army m_target;
	public AbilityData m_abilityData;
	public AbilityDataBehavior m_behaviorData;
	public float m_basicAttackValue;
	public float m_damage;
	public float m_targetStatValue;
	public float m_targetDefense;
	public bool m_isCrit;
	public float m_critModifier;
	public bool m_targetIsTurtle;
	public int m_shieldAbsorbed;

	public CombatTransaction(ICombatObject attacker, Army target, AbilityData abilityData, AbilityDataBehavior behaviorData, float basicAttackValue, float damage, float targetStatValue, float targetDefense, bool isCrit, float critModifier, bool targetIsTurtle, int shieldAbsorbed)
	{
		m_attacker = attacker;
		m_target = target;
		m_abilityData = abilityData;
		m_behaviorData = behaviorData;
		m_basicAttackValue = basicAttackValue;
		m_damage = damage;
		m_targetStatValue = targetStatValue;
		m_targetDefense = targetDefense;
		m_isCrit = isCrit;
		m_critModifier = critModifier;
		m_targetIsTurtle = targetIsTurtle;
		m_shieldAbsorbed = shieldAbsorbed;
	}
}
