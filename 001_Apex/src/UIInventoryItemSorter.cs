/*
 * Orders inventory infos with stones first, then by colorRank in the chosen direction, then by id
 * ignoring case.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UIInventoryItemSorter : IComparer<UIInventoryItemInfo>
{
	protected bool m_asc = true;
	public UIInventoryItemSorter(bool asc)
	{
		m_asc = asc;
	}
	
	#region IComparer<UIInventoryItemInfo> Members
	public virtual int Compare(UIInventoryItemInfo x, UIInventoryItemInfo y)
	{
		var xStone = x as UIInventoryItemInfoStone;
		var yStone = y as UIInventoryItemInfoStone;

		int cmp = 0;
		if(xStone == null)
		{
			if(yStone != null)
			{
				return 1;
			}
		}
		else if(yStone == null)
		{
			return -1;
		}
		
		// Ascending puts lower ranks first: colorRank 3 against 5 gives -2, so x comes first;
		// descending gives 2 instead.
		cmp = m_asc ? (x.colorRank - y.colorRank) : (y.colorRank - x.colorRank);				
		if(cmp != 0)
		{
			return cmp;
		}
		
		return string.Compare(x.id, y.id, true);
	}

	#endregion
}
