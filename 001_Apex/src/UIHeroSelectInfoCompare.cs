using System.Collections.Generic;

/// <summary>
/// Orders the hero select list: summoned heroes first, then by colour rank, stars and level,
/// highest first, then by id. reverse turns the order round.
/// </summary>
public class UIHeroSelectInfoCompare : IComparer<UIHeroSelectInfo>
{
    private bool m_reverse;

    public UIHeroSelectInfoCompare(bool reverse)
    {
        m_reverse = reverse;
    }

    public int Compare(UIHeroSelectInfo a, UIHeroSelectInfo b)
    {
        int result = CompareInOrder(a, b);
        return m_reverse ? -result : result;
    }

    private static int CompareInOrder(UIHeroSelectInfo a, UIHeroSelectInfo b)
    {
        bool aOwned = a.heroState == net.velmevel.proto.HeroState.HERO_STATE_READY;
        bool bOwned = b.heroState == net.velmevel.proto.HeroState.HERO_STATE_READY;
        if (aOwned != bOwned)
        {
            return aOwned ? -1 : 1;
        }
        if (a.colorRank != b.colorRank)
        {
            return b.colorRank.CompareTo(a.colorRank);
        }
        if (a.starRating != b.starRating)
        {
            return b.starRating.CompareTo(a.starRating);
        }
        if (a.level != b.level)
        {
            return b.level.CompareTo(a.level);
        }
        return string.CompareOrdinal(a.id, b.id);
    }
}
