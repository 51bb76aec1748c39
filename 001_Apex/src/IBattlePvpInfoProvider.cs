/*
 * PvP lobby contract: ticket, gold, point and rating values, the costs of matching, refreshing and
 * refilling, the own team and matched opponents, and a bool method for each lobby button.
 * Opponents are picked by string key through SelectOpponent or Fight, and two payload-less events
 * ask views to refresh.
 */
using System.Collections.Generic;

public interface IBattlePvpInfoProvider
{
    event System.Action OnPvpMatchRefresh;
    event System.Action OnPvpMatchSelectViewRefresh;

    /// <summary>每次匹配消耗的入场券数量</summary>
    int ticketCost { get; }

    /// <summary>拥有的入场券数量</summary>
    int ticket { get; }

    /// <summary>拥有的入场券最大数量</summary>
    int maxTicket { get; }

    /// <summary>当前的积分值</summary>
    int point { get; }

    /// <summary>当前的金额数</summary>
    int gold { get; }

    /// <summary>每次刷新匹配消耗的金额数</summary>
    int refreshCost { get; }

    /// <summary>购买一次入场券消耗的金额数</summary>
    int refillCost { get; }

    /// <summary>玩家的pvp评分</summary>
    int rating { get; }

    /// <summary>返回自己的队伍数据</summary>
    UIPVPPlayerTeamInfo GetOwnTeam();

    /// <summary>3个匹配到的对手数据</summary>
    IList<UIPVPPlayerTeamInfo> GetMatchList();

    /// <summary>点击历史按钮</summary>
    bool History();

    /// <summary>点击购买入场券</summary>
    bool Refill();

    /// <summary>点击查看排名</summary>
    bool Rankings();

    /// <summary>点击刷新匹配队伍</summary>
    bool Refresh();

    /// <summary>点击离开PVP界面</summary>
    bool Back();

    /// <summary>点击查看规则</summary>
    bool Rule();

    /// <summary>编辑队伍的按钮</summary>
    bool EditTeam();

    /// <summary>兑换商店</summary>
    bool Redeem();

    /// <summary>选择匹配到的对手, 并查看对手队伍</summary>
    bool Fight(string key);

    /// <summary>选择对手</summary>
    bool SelectOpponent(string key);

    /// <summary>UI屏幕显示</summary>
    void OnScreenVisable();
}
