/*
 * Comparer that orders rune list items by star rating, ascending or descending as chosen in the
 * constructor. Items without info go last, and ties are broken by a case-insensitive compare of
 * Id.
 */
using System.Collections.Generic;

public class UIRuneStarSortCategory : IComparer<UIRuneListItem>
{
    protected bool m_asc = true;

    public UIRuneStarSortCategory(bool asc)
    {
        m_asc = asc;
    }

    public virtual int Compare(UIRuneListItem x, UIRuneListItem y)
    {
        int result = 0;
        UIRuneItemInfo xInfo = x.itemInfo;
        UIRuneItemInfo yInfo = y.itemInfo;

        // A missing info sorts after a present one in either direction; two missing infos fall
        // through to the id compare.
        if (xInfo == null) {
            if (yInfo != null) {
                return 1;
            }
        } else if (yInfo == null) {
            return -1;
        }

        // Compare rating

        if (xInfo != null) {
            // The difference gives the order; ascending with ratings 2 and 5 gives -3, so x comes
            // first.
            result = m_asc ? (xInfo.rating - yInfo.rating) : (yInfo.rating - xInfo.rating);
        }

        if (result != 0) {
            return result;
        }

        // Sorted by id

        return string.Compare(x.Id, y.Id, true);
    }
}
