/*
 * Contract for PvP rankings: the player's own entry, the ranking list, and reward lists and tips
 * per league. OnRankUpdate signals fresh data.
 */
using System.Collections.Generic;
using System;
using net.velmevel.proto;

public interface IPvpRankInfoProvider
{
    event Action OnRankUpdate;
    bool TurnBack();
    UIRankOwnInfo GetOwnInfo();
    IList<UIRankListItemInfo> GetRankList();
    /// <summary>
    /// Rewards and tips are both selected by a LeagueType argument.
    /// </summary>
    IList<UIRankListRewardInfo> GetRewardList(LeagueType league);
    IList<UIPvpRankingRotateRewardInfo> GetRewardTips(LeagueType league);
}
