/*
 * Orders hero entries by level, then star rating, then colour rank, all ascending or all
 * descending depending on m_asc, and finally by id ascending, ignoring case.
 */
using System.Collections.Generic;

/**
 * 英雄列表排序器
 */
public class UIBattlePlayerHeroInfoSorter : IComparer<UIBattlePlayerHeroInfo>
{
    protected bool m_asc = true;

    public UIBattlePlayerHeroInfoSorter( bool asc ) {
        this.m_asc = asc;
    }

    public virtual int Compare(UIBattlePlayerHeroInfo x, UIBattlePlayerHeroInfo y)
    {
        int ret = 0;

        // Differences give the order; descending, levels 30 and 25 give -5, so the level-30 hero
        // comes first.
        ret = (this.m_asc) ? (x.level - y.level) : (y.level - x.level);
        if( ret != 0 )
            return ret;

        ret = (this.m_asc) ? (x.starRating - y.starRating) : (y.starRating - x.starRating);
        if( ret != 0 )
            return ret;

        ret = (this.m_asc) ? (x.colorRank - y.colorRank) : (y.colorRank - x.colorRank);
        if (ret != 0)
        {
            return ret;
        }

        return string.Compare(x.id, y.id, true);
    }
}
