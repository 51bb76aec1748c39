/*
 * Orders council list items. A locked hero that can be summoned comes before unlocked heroes, and
 * other locked heroes come after them. Between two locked heroes, the summonable one goes first,
 * then the one with more stones. Remaining ties use level, then star rating, then color rank in
 * the chosen direction, and finally the id compared without case.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIHeroCouncilListItemSorterLevel : IComparer<UIHeroCouncilListItem>
{
	protected bool m_asc = true;
	
	public UIHeroCouncilListItemSorterLevel(bool asc)
	{
		m_asc = asc;
	}
	
	public virtual int Compare(UIHeroCouncilListItem x, UIHeroCouncilListItem y)
	{
		
		UIHeroCouncilInfoUnlocked unlockedX = x.Info as UIHeroCouncilInfoUnlocked;
		UIHeroCouncilInfoLocked lockedX = x.Info as UIHeroCouncilInfoLocked;
		UIHeroCouncilInfoUnlocked unlockedY = y.Info as UIHeroCouncilInfoUnlocked;
		UIHeroCouncilInfoLocked lockedY = y.Info as UIHeroCouncilInfoLocked;
		
		int result = 0;
		if(unlockedX == null)
		{
			if(unlockedY != null)
			{
				if(lockedX.CanBeSummoned)
				{
					return -1;
				}
				return 1;
			}
			
			if(lockedX.CanBeSummoned && !lockedY.CanBeSummoned)
			{
				return -1;
			}
			if(lockedY.CanBeSummoned && !lockedX.CanBeSummoned)
			{
				return 1;
			}
			
			// The stone order ignores m_asc. For example, a hero with 12 stones always sorts
			// before one with 5.
			if(lockedY.stoneCurrent > lockedX.stoneCurrent)
			{
				return 1;
			}
			if(lockedX.stoneCurrent > lockedY.stoneCurrent)
			{
				return -1;
			}
		}
		else if(unlockedY == null)
		{
			if(lockedY.CanBeSummoned)
			{
				return 1;	
			}
			return -1;
		}
		
		// Subtraction gives the order. With asc, levels 3 and 7 give -4, so x comes first.
		result = m_asc ? x.Info.level - y.Info.level : y.Info.level - x.Info.level;
		if (result != 0)
			return result;

		result = m_asc ? x.Info.starRating - y.Info.starRating : y.Info.starRating - x.Info.starRating;
		if (result != 0)
			return result;

		result = m_asc ? x.Info.colorRank - y.Info.colorRank : y.Info.colorRank - x.Info.colorRank;
		if (result != 0)
			return result;
		
		return string.Compare(x.Info.id, y.Info.id, true);
	}
}
