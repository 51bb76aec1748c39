/*
 * Puts unlocked heroes before locked ones, then orders by star rating in the chosen direction.
 * Ties go to the level sorter's full order of summon state, stones, level, stars, rank and id.
 */
using UnityEngine;

public class UIHeroCouncilListItemSorterStar : UIHeroCouncilListItemSorterLevel
{
	public UIHeroCouncilListItemSorterStar(bool asc) : base(asc)
	{
	}
	
	public override int Compare(UIHeroCouncilListItem x, UIHeroCouncilListItem y)
	{
		UIHeroCouncilInfoUnlocked unlockedX = x.Info as UIHeroCouncilInfoUnlocked;
		UIHeroCouncilInfoUnlocked unlockedY = y.Info as UIHeroCouncilInfoUnlocked;
		
		if(unlockedX == null)
		{
			if(unlockedY != null)
			{
				return 1;
			}
		}
		else if(unlockedY == null)
		{
			return -1;
		}
		
		int result = m_asc ? x.Info.starRating - y.Info.starRating : y.Info.starRating - x.Info.starRating;
		if (result != 0)
			return result;

		return base.Compare(x, y);
	}
}
