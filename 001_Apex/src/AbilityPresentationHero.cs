/// <summary>
/// The presentation of a player hero's ability, with the hero camera.
/// </summary>
public class AbilityPresentationHero : AbilityPresentationBase
{
	public AbilityPresentationHero(Ability ability, ICombatObject army, float presentationTime, float horizontalOffset)
		: base(ability, army, presentationTime, horizontalOffset)
	{
	}

	protected override bool IsHeroType
	{
		get { return true; }
	}
}
