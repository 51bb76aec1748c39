/// <summary>
/// The presentation of an enemy's ability, with the enemy camera.
/// </summary>
public class AbilityPresentationEnemy : AbilityPresentationBase
{
	public AbilityPresentationEnemy(Ability ability, ICombatObject army, float presentationTime, float horizontalOffset)
		: base(ability, army, presentationTime, horizontalOffset)
	{
	}

	protected override bool IsHeroType
	{
		get { return false; }
	}
}
