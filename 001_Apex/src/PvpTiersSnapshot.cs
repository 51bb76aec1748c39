/*
 * Backs the PVP ranking screen: it shows the leaderboard the server returns, the local player's
 * own standing, and the reward tiers PvpMgr loaded for a league. When built while the fortress
 * building exists, it becomes the only instance listening for leaderboard responses and requests
 * one; each response updates the local player's rank, rating and PVP level, refills the list and
 * raises OnRankUpdate. TurnBack goes back according to the screen name it was given.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

using net.velmevel.proto;

public class PvpTiersSnapshot : IPvpRankInfoProvider
{
    public PvpTiersSnapshot(string enterScreen)
    {
        rankList = new List<UIRankListItemInfo>();
        var pvpBuilding = BuildingBehavior.Instance.GetInst(BuildingType.BUILDING_FORTRESS);
        // Without the fortress building nothing is subscribed or requested, so the rank list stays
        // empty.
        if (pvpBuilding != null)
        {
            // PvP 主界面前置, 设置离开时停止监听.
            if (listeningSnapshot != null)
            {
                PvpMgr.onPvpLeaderBoardResponse -= listeningSnapshot.LeaderboardNotification;
            }

            // Removing before adding keeps this handler from being attached twice.
            PvpMgr.onPvpLeaderBoardResponse -= LeaderboardNotification;
            PvpMgr.onPvpLeaderBoardResponse += LeaderboardNotification;
            listeningSnapshot = this;
            PlayerMessage.SendPvpLeaderBoardReq();
        }

        screenEnter = enterScreen;
    }

    /// <summary>
    /// 数据刷新事件.
    /// </summary>
    public event Action OnRankUpdate = () =>
    {
    };

    private void LeaderboardNotification(MsgPvpLeaderBoardRsp rsp)
    {
        rankList.Clear();

        var player = PlayerMgr.Instance.GetLocalPlayer();

        // Example: a stored rank of 120 and a new rank of 95 give -25, which is logged as a BI
        // event; an unchanged rank logs nothing. The difference must be taken before player.rank
        // is overwritten below.
        int deltaRank = rsp.rank - player.rank;
        if (deltaRank != 0)
        {
            BIEventHelper pvpHelper = OBi.CreatBIEvent();
            pvpHelper.AddValue(j.StringTable.Get(40481), j.StringTable.Get(77168), rsp.rank.ToString());
            pvpHelper.AddValue(j.StringTable.Get(77185), j.StringTable.Get(77190), deltaRank.ToString());
            OBi.TraceEvent(j.StringTable.Get(77215), pvpHelper);
        }

        player.rank = rsp.rank;
        player.rating = rsp.rating;
        player.pvpLevel = rsp.pvpLevel;
        // Entries are added in the order the server sent them.
        foreach (PvpLeaderBoardEntry entry in rsp.pvpLeaderBoard)
        {
            UIRankListItemInfo info = new UIRankListItemInfo();
            info.level = entry.level;
            info.rank = entry.rank;
            info.playerName = entry.name;
            info.rating = entry.rating;
            info.icon = entry.icon;
            rankList.Add(info);
        }

        // The event starts with an empty handler, so it can be raised with no listeners.
        OnRankUpdate();
    }

    public bool TurnBack()
    {
        // PvpSetupSnapshot.Rankings passes the same string-table entry that PvpMgr.OpenPVP uses as
        // its screen name, so coming from the PVP screen reopens it; a screen name matching
        // neither entry triggers no navigation here.
        if (screenEnter == j.StringTable.Get(53515))
        {
            PvpMgr.OpenPVP(j.StringTable.Get(77260));
        }
        else if (screenEnter == j.StringTable.Get(53453))
        {
            ClientContext.Instance.SwitchOutParam(new object[] { j.StringTable.Get(7712), j.StringTable.Get(77260) });
        }

        return true;
    }

    public UIRankOwnInfo GetOwnInfo()
    {
        UIRankOwnInfo ownInfo = new UIRankOwnInfo();

        Player player = PlayerMgr.Instance.GetLocalPlayer();
        ownInfo.level = player.level;
        ownInfo.playerName = player.name;
        ownInfo.rating = player.rating;
        ownInfo.rank = player.rank;
        // The player's PVP level is cast straight to LeagueType, so its numbers must match the
        // enum's values.
        ownInfo.rankTier = (LeagueType)player.pvpLevel;

        return ownInfo;
    }

    public IList<UIRankListItemInfo> GetRankList()
    {
        return this.rankList;
    }

    public IList<UIPvpRankingRotateRewardInfo> GetRewardTips(LeagueType league)
    {
        if (league == LeagueType.LeagueNone)
        {
            return null;
        }

        var tires = PvpMgr.GetTires(league);
        if (tires == null)
        {
            return null;
        }

        // Reward tips come from the last tier row of the league, one entry per day index 0 to 6;
        // the league must have at least one row.
        int lastRow = tires.Count - 1;
        var rewardTo = new List<UIPvpRankingRotateRewardInfo>();

        for (int i = 0; i < PvpTiresInfo.maxday; i++)
        {
            var current = new UIPvpRankingRotateRewardInfo();
            current.day = i;
            if (tires[lastRow] != null)
            {
                if (!string.IsNullOrEmpty(tires[lastRow].itemRewards[i].key))
                {
                    // Passes the item key with a count of 0 rather than the row's count.
                    var con = SnapshotUtility.GtToCombatReward(new GameThingInfo()
                    {
                        thing = GameThing.GameItem,
                        key = tires[lastRow].itemRewards[i].key,
                        count = 0
                    }, current);
                }
            }

            rewardTo.Add(current);
        }

        return rewardTo;
    }

    public IList<UIRankListRewardInfo> GetRewardList(LeagueType rankTier)
    {
        IList<UIRankListRewardInfo> totalReward = new List<UIRankListRewardInfo>();

        foreach (var tiresInfo in PvpMgr.GetTires(rankTier))
        {
            UIRankListRewardInfo reward = new UIRankListRewardInfo();

            // Each tier shows its minimum rank and minimum rating; gem and PVP point rewards are
            // listed only when above zero.
            reward.rank = tiresInfo.rankMin;
            reward.rewards = new List<UICombatReward>();

            UICombatReward resource = null;
            if (tiresInfo.gemCurrency > 0)
            {
                resource = new UICombatReward();
                resource.itemType = UIItemType.Common;
                resource.count = tiresInfo.gemCurrency;
                resource.icon = UIUtility.GetGemIcon();
                reward.rewards.Add(resource);
            }

            if (tiresInfo.pvpPoint > 0)
            {
                resource = new UICombatReward();
                resource.itemType = UIItemType.Resource;
                resource.resourceType = ResourceType.ResPvpCurrency;
                resource.count = tiresInfo.pvpPoint;
                resource.icon = UIUtility.GetResourceTypeIcon(ResourceType.ResPvpCurrency);
                reward.rewards.Add(resource);
            }

            reward.rating = tiresInfo.ratingMin;

            // Today's item comes from the server clock's DayOfWeek, Sunday 0 through Saturday 6,
            // which matches the seven itemRewards slots.
            int dayOfWeek = (int)OUtility.ServerNow.DayOfWeek;
            if (tiresInfo.itemRewards[dayOfWeek] != null && tiresInfo.itemRewards[dayOfWeek].count > 0)
            {
                resource = new UICombatReward();
                SnapshotUtility.GtToCombatReward(tiresInfo.itemRewards[dayOfWeek], resource);
                reward.rewards.Add(resource);
            }

            // The tier's localization title key goes into the name field.
            reward.playerName = tiresInfo.locTitleKey;

            totalReward.Add(reward);
        }

        // The tiers are returned in reverse of their sheet order; rows A, B, C come back as C, B,
        // A.
        var fix = new List<UIRankListRewardInfo>();
        for (int i = totalReward.Count - 1; i >= 0; i--)
        {
            fix.Add(totalReward[i]);
        }

        return fix;
    }

    /// <summary>
    /// 排行榜数据.
    /// </summary>
    private IList<UIRankListItemInfo> rankList;

    /// <summary>
    /// 界面跳转.
    /// </summary>
    private string screenEnter = string.Empty;

    /// <summary>
    /// The snapshot currently listening for leaderboard responses.
    /// </summary>
    private static PvpTiersSnapshot listeningSnapshot;
}
