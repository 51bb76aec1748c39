/*
 * Accumulates one unit's combat totals: damage given and taken split into magical, physical and
 * true, healing given and taken, attack and crit counts, and generated energy. The owner passed to
 * the constructor decides the direction of each transaction, and Reset zeroes every counter so the
 * same object can be reused.
 */
using UnityEngine;
using ProtoBuf;

//Holds details of the cumulative damage taken by a unit, output, attempts, etc.

public class ArmyStatsCombat
{
	private ICombatObject myParent;

		public float DamageMagicalGiven { get; private set; }
		public float DamagePhysicalGiven { get; private set; }
		public float DamageTrueGiven { get; private set; }
		/// <summary>
		/// The total covers the three damage kinds only; healing is kept apart in HealTotalGiven.
		/// </summary>
		public float DamageTotalGiven { get { return DamageMagicalGiven + DamagePhysicalGiven + DamageTrueGiven; } }
		public float HealTotalGiven { get; private set; }

		public float DamageMagicalTaken { get; private set; }
		public float DamagePhysicalTaken { get; private set; }
		public float DamageTrueTaken { get; private set; }
		public float DamageTotalTaken { get { return DamageMagicalTaken + DamagePhysicalTaken + DamageTrueTaken; } }
		public float HealTotalTaken { get; private set; }

		public int AttacksMade { get; private set; }
		public int CritAttacksMade { get; private set; }
		public int AttacksTaken { get; private set; }

		public float EnergyGenerated { get; private set; }

	public ArmyStatsCombat(ICombatObject parent)
	{
		myParent = parent;
	}

	public void Reset()
	{
		DamageMagicalGiven = 0;
		DamagePhysicalGiven = 0;
		DamageTrueGiven = 0;
		HealTotalGiven = 0;
		DamageMagicalTaken = 0;
		DamagePhysicalTaken = 0;
		DamageTrueTaken = 0;
		HealTotalTaken = 0;
		AttacksMade = 0;
		CritAttacksMade = 0;
		AttacksTaken = 0;
		EnergyGenerated = 0;
	}

	public void RegisterTransaction(CombatTransaction transaction)
	{
		// Interface operands compare by reference, so only transactions whose attacker is this
		// very object count as given; every other transaction counts as taken, even one where this
		// object is neither side.
		bool isGiven = transaction.m_attacker == myParent;

			if (isGiven)
			{
					// Counted before the kind checks, so an attack whose behavior matches none of
					// the kinds still raises AttacksMade without adding any amount.
					AttacksMade++;

			if (transaction.m_isCrit)
				CritAttacksMade++;

					// The kinds are tested in the order magical, physical, true, heal, and only
					// the first match is credited. Heals read their amount from m_damage too.
					if (CombatCalculator.IsMagicalDamage(transaction.m_behaviorData))
						DamageMagicalGiven += transaction.m_damage;
					else if (CombatCalculator.IsPhysicalDamage(transaction.m_behaviorData))
						DamagePhysicalGiven += transaction.m_damage;
					else if (CombatCalculator.IsTrueDamage(transaction.m_behaviorData))
						DamageTrueGiven += transaction.m_damage;
					else if (CombatCalculator.IsHeal(transaction.m_behaviorData))
						HealTotalGiven += transaction.m_damage;
			}
			else //TAKEN
			{
					// Every non-given transaction raises this count, heals included.
					AttacksTaken++;

					if (CombatCalculator.IsMagicalDamage(transaction.m_behaviorData))
						DamageMagicalTaken += transaction.m_damage;
					else if (CombatCalculator.IsPhysicalDamage(transaction.m_behaviorData))
						DamagePhysicalTaken += transaction.m_damage;
					else if (CombatCalculator.IsTrueDamage(transaction.m_behaviorData))
						DamageTrueTaken += transaction.m_damage;
					else if (CombatCalculator.IsHeal(transaction.m_behaviorData))
						HealTotalTaken += transaction.m_damage;
			}
	}

	/// <summary>
	/// Adds the amount as given, with no check on its sign.
	/// </summary>
	public void RegisterEnergyGenerated(float amount)
	{
		EnergyGenerated += amount;
	}

}
