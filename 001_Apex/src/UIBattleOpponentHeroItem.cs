/*
 * Extends the battle hero slot with star rating and press events, which send this component to
 * ancestors as OnHeroPress and OnHeroRelease.
 */
using UnityEngine;


public class UIBattleOpponentHeroItem : UIBattleHeroItem
{
	public StarRating stars;
    
    public UIBattleHeroInfo m_hero;
	
	public override void SetInfo(UIBattleHeroInfo hero)
	{
		// The base call runs first, so the slot is cleared for a null hero before m_hero is
		// overwritten.
		base.SetInfo(hero);

        m_hero = hero;

		if (hero == null)
		{
			return;
		}

		if (stars != null)
		{
			stars.SetStars(hero.starRating);
		}
	}

    public void onPress()
    {
        SendMessageUpwards("OnHeroPress", this, SendMessageOptions.DontRequireReceiver);
    }

    public void onRelease()
    {
        SendMessageUpwards("OnHeroRelease", this, SendMessageOptions.DontRequireReceiver);
    }
}
