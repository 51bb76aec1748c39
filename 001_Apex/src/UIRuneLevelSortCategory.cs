/*
 * Compares rune list items by rune level, ascending or descending, then by Id ignoring case. Items
 * without info sort after those with it.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIRuneLevelSortCategory : IComparer<UIRuneListItem>
{
    protected bool m_asc = true;

    public UIRuneLevelSortCategory(bool asc)
    {
        m_asc = asc;
    }

    public virtual int Compare(UIRuneListItem x, UIRuneListItem y)
    {
        int cmp = 0;

        UIRuneItemInfo xd = x.itemInfo;
        UIRuneItemInfo yd = y.itemInfo;

        if (xd == null)
        {
            if (yd != null)
            {
                return 1;
            }
            return 0;
        }
        else if (yd == null)
        {
            return -1;
        }

        // Example: levels 3 and 5 give -2 ascending and 2 descending.
        cmp = m_asc ? xd.level - yd.level : yd.level - xd.level;
        if (cmp != 0)
            return cmp;

        return string.Compare(x.Id, y.Id, true);
    }
}
