/*
 * Puts unlocked heroes before locked ones, then orders by color rank in the chosen direction. Ties
 * go to the level sorter's full order of summon state, stones, level, stars, rank and id.
 */
using UnityEngine;

public class UIHeroCouncilListItemSorterQuality : UIHeroCouncilListItemSorterLevel
{
	public UIHeroCouncilListItemSorterQuality(bool asc) : base(asc)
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
		
		int result = m_asc ? x.Info.colorRank - y.Info.colorRank : y.Info.colorRank - x.Info.colorRank;
		if (result != 0)
			return result;

		return base.Compare(x, y);
	}
}
