/// <summary>
/// The basic attack of one soldier of an army: the army's default ability, cast by the soldier at
/// the target the soldier picked.
/// </summary>
public class AbilitySoldier : Ability
{
	public AbilitySoldier(string abilityName, ICombatObject owner)
		: base(abilityName, owner)
	{
	}
}
