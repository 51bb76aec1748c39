/*
 * Builds the view data for the campaign and alliance raid map screens from CampaignMgr,
 * AllianceMgr and PlayerMgr on every call, holding no state of its own apart from its events. The
 * notify methods only re-raise events, except RaidsRequestUpdate, which also rebuilds the loot
 * list to push the one changed item. A screen's difficulty index is mapped through s_hardLevels
 * and applied by CampaignMgr.SetupChapter, so the chapter and difficulty shown live in
 * CampaignMgr. Loot requests go out through AllianceMessage.
 */
using System;
using System.Collections.Generic;
using net.velmevel.proto;

/// <summary>
/// The model of the campaign map screens: the chapter shown and its difficulties (Campaign), and
/// the alliance raid of that chapter with its loot requests (AllianceRaidsMap). AllianceMgr tells
/// it when the alliance, the chapter or the requests change.
/// </summary>
public class CampaignMapSnapshot : ICampaignInfoProvider, IAllianceRaidsMapInfoProvider
{
    /// <summary>
    /// The order is the screen's index mapping: 0 normal, 1 elite, 2 hell. Raids is not in the
    /// array, so it never gets a status slot and its index is out of range.
    /// </summary>
    private static readonly CampaignDifficulty[] s_hardLevels =
    {
        CampaignDifficulty.CampaignDifficultyNormal,
        CampaignDifficulty.CampaignDifficultyElite,
        CampaignDifficulty.CampaignDifficultyHell,
    };

    private static CampaignMapSnapshot s_instance = new CampaignMapSnapshot();

    public static CampaignMapSnapshot Instance
    {
        get { return s_instance; }
    }

    /// <summary>
    /// Each event starts with an empty delegate, so it can be raised without a null check even when
    /// nothing has subscribed.
    /// </summary>
    public event Action OnBackToMap = delegate () { };
    public event Action OnChapterSelected = delegate () { };
    public event Action OnChapterUpdated = delegate () { };
    public event Action OnCityNoticeUpdate = delegate () { };
    public event Action OnRaidDataReady = delegate () { };
    public event Action OnRaidRequestUpdate = delegate () { };
    public event Action<UIRaidRequestLootInfo> OnRequestLootInfoUpdate = delegate (UIRaidRequestLootInfo info) { };
    public event Action OnAllianceUpdate = delegate () { };

    #region told by AllianceMgr

    public void NotifyAllianceUpdate()
    {
        OnAllianceUpdate();
    }

    public void ChapterUpdated()
    {
        OnChapterUpdated();
    }

    public void RaidsUpdate()
    {
        OnRaidDataReady();
    }

    public void RaidsRequestUpdate(string itemId)
    {
        OnRaidRequestUpdate();
        // The whole loot list is rebuilt to find this one item; if itemId is no longer among the
        // drops, only OnRaidRequestUpdate fires.
        UIRaidRequestLootInfo info = GetLootList().Find(l => l.id == itemId);
        if (info != null)
        {
            OnRequestLootInfoUpdate(info);
        }
    }

    #endregion

    #region ICampaignInfoProvider

    public UIChapterInfo GetCurChapterInfo()
    {
        CampaignMgr mgr = CampaignMgr.Instance;
        UIChapterInfo info = new UIChapterInfo();
        // RegionNo keeps the last chapter entered, because SetupChapter(-1) leaves it unchanged,
        // so after BackToMap this still reports that chapter.
        info.chapterNo = mgr.RegionNo;
        ResChapterInfo res = CampaignMgr.GetChapterInfo(mgr.RegionNo);
        // An unknown chapter leaves name, icon and number unset and locked false.
        if (res != null)
        {
            info.chapterName = res.name;
            info.chapterIcon = res.icon;
            info.chapterNumStr = res.numStr;
            info.locked = PlayerMgr.Instance.GetLocalPlayer().level < res.minLv;
        }
        // One slot per entry of s_hardLevels; curHardLevel is only set when the selected
        // difficulty is one of them, so with Raids selected it keeps its default.
        info.status = new bool[s_hardLevels.Length];
        for (int i = 0; i < s_hardLevels.Length; i++)
        {
            info.status[i] = mgr.CanDoChapter(s_hardLevels[i], mgr.RegionNo);
            if (s_hardLevels[i] == mgr.SelectedDifficulty)
            {
                info.curHardLevel = i;
            }
        }
        return info;
    }

    /// <summary>0 normal, 1 elite, 2 hell; a difficulty the chapter has not opened is refused.</summary>
    public bool HardLevelSelectd(int hardLevel)
    {
        // Rejects indexes outside s_hardLevels, e.g. 3, before the array is read.
        if (hardLevel < 0 || hardLevel >= s_hardLevels.Length)
        {
            return false;
        }
        CampaignMgr mgr = CampaignMgr.Instance;
        if (!mgr.CanDoChapter(s_hardLevels[hardLevel], mgr.RegionNo))
        {
            return false;
        }
        mgr.SetupChapter(mgr.RegionNo, s_hardLevels[hardLevel]);
        // Raised after CampaignMgr is updated, so listeners read the new difficulty.
        OnChapterSelected();
        return true;
    }

    public bool BackToMap()
    {
        // Chapter -1 only turns off the region view; the difficulty passed is the current one, so
        // it is kept.
        CampaignMgr.Instance.SetupChapter(-1, CampaignMgr.Instance.SelectedDifficulty);
        // Without a CampaignConfig in the scene, only the model goes back to the world view and no
        // zoom plays.
        if (CampaignConfig.Instance != null)
        {
            CampaignConfig.Instance.ExitRegion(CampaignConfig.Instance.zoom_in_visual_time);
        }
        OnBackToMap();
        return true;
    }

    public bool BackToCity()
    {
        ClientContext.Instance.SwitchOut(ContextNodeType.None);
        return true;
    }

    /// <summary>What waits in the city: unclaimed quest rewards and new mail.</summary>
    public int GetCityNotice()
    {
        // Counts kinds of notice, not items: pending quest rewards plus any new mail gives 2,
        // whatever their numbers.
        int notice = 0;
        if (QuestMgr.Instance.GetCommonNotice())
        {
            notice++;
        }
        if (MailMgr.Instance.GetMailNotice())
        {
            notice++;
        }
        return notice;
    }

    /// <summary>
    /// The raids map may open after its chapter arrived: the chapter then shows at once.
    /// </summary>
    public void OnStartUpdate()
    {
        OnCityNoticeUpdate();
        // Raid data is announced only when the raid difficulty is selected and AllianceMgr already
        // has its chapter.
        if (CampaignMgr.Instance.SelectedDifficulty == CampaignDifficulty.CampaignDifficultyRaids &&
            AllianceMgr.Instance.GetCurrentRaidsChapter() != null)
        {
            OnRaidDataReady();
        }
    }

    #endregion

    #region IAllianceRaidsMapInfoProvider

    public int maxDailyTries
    {
        // Returns 0 when the configuration has no such key.
        get { return GameCore.Configuration.GetInt("AllianceRaidsDailyTries", 0); }
    }

    /// <summary>The tries the local player made in the current raid.</summary>
    public int curDailyTries
    {
        get
        {
            AllianceRaidsChapter chapter = AllianceMgr.Instance.GetCurrentRaidsChapter();
            if (chapter == null)
            {
                return 0;
            }
            string userId = PlayerMgr.Instance.GetLocalPlayer().m_userId;
            // Tries are matched by the local player's user id; a player with no entry has made 0.
            AllianceRaidsTry tries = chapter.tries.Find(t => t.userId == userId);
            return tries != null ? tries.tryCount : 0;
        }
    }

    /// <summary>Seconds until the current raid ends.</summary>
    public int remainTime
    {
        get
        {
            AllianceRaidsChapter chapter = AllianceMgr.Instance.GetCurrentRaidsChapter();
            if (chapter == null)
            {
                return 0;
            }
            // endTime and NowMilliSec are in milliseconds; 90500 ms left gives 90 s after
            // truncating division, and a raid already over gives 0 rather than a negative value.
            return (int)Math.Max(0, (chapter.endTime - OUtility.NowMilliSec) / 1000);
        }
    }

    public void TurnBack()
    {
        ClientContext.Instance.SwitchOut();
    }

    public bool SendReqLootListInfo()
    {
        AllianceMessage.SendAllianceRaidsLootDetailReq(CampaignMgr.Instance.RegionNo);
        return true;
    }

    /// <summary>Asks for an item of the raid's drops (inQueue false) or takes the request back (true).</summary>
    public bool SendRequest(string itemId, bool inQueue)
    {
        // The flag is inverted on the way out: inQueue false sends true, so the server is told to
        // add the request.
        AllianceMessage.SendAllianceRaidsLootRequestReq(CampaignMgr.Instance.RegionNo, itemId, !inQueue);
        return true;
    }

    /// <summary>The raid's drops, each with how many members asked for it and whether the player did.</summary>
    public List<UIRaidRequestLootInfo> GetLootList()
    {
        List<UIRaidRequestLootInfo> list = new List<UIRaidRequestLootInfo>();
        AllianceRaidsChapter chapter = AllianceMgr.Instance.GetCurrentRaidsChapter();
        if (chapter == null)
        {
            return list;
        }
        string userId = PlayerMgr.Instance.GetLocalPlayer().m_userId;
        // One entry per drop, in the chapter's drop order; an empty drop list gives an empty list.
        foreach (GameThingInfo drop in chapter.drops)
        {
            UIRaidRequestLootInfo info = new UIRaidRequestLootInfo();
            SnapshotUtility.GtToCombatReward(drop, info);
            // Queues are matched on the drop's key; a drop nobody asked for keeps default counts
            // and inQueue false.
            AllianceRaidsRequestQueue queue = chapter.requestQueues.Find(q => q.itemId == drop.key);
            if (queue != null)
            {
                // requestQueue and applied both hold the number of members queued for the item.
                info.requestQueue = queue.userIds.Count;
                info.applied = queue.userIds.Count;
                info.inQueue = queue.userIds.Contains(userId);
            }
            list.Add(info);
        }
        return list;
    }

    public UIRaidRequestLootDetailInfo GetRaidLootDetail(string itemId)
    {
        // Going through GetLootList keeps the counts identical to the list screen; an item not
        // among the drops gives null.
        UIRaidRequestLootInfo loot = GetLootList().Find(l => l.id == itemId);
        if (loot == null)
        {
            return null;
        }
        UIRaidRequestLootDetailInfo detail = new UIRaidRequestLootDetailInfo();
        detail.id = loot.id;
        detail.icon = loot.icon;
        detail.count = loot.count;
        detail.name = loot.name;
        detail.itemType = loot.itemType;
        detail.inQueue = loot.inQueue;
        detail.applied = loot.applied;
        detail.requestQueue = loot.requestQueue;
        detail.requestList = new List<UIRaidRequestMemberInfo>();
        AllianceRaidsChapter chapter = AllianceMgr.Instance.GetCurrentRaidsChapter();
        // The chapter is fetched again here, so a null chapter gives an empty requestList.
        AllianceRaidsRequestQueue queue = chapter != null ? chapter.requestQueues.Find(q => q.itemId == itemId) : null;
        if (queue != null)
        {
            foreach (string memberId in queue.userIds)
            {
                AllianceMember member = AllianceMgr.Instance.GetMember(memberId);
                UIRaidRequestMemberInfo info = new UIRaidRequestMemberInfo();
                info.playerId = memberId;
                if (member != null)
                {
                    info.name = member.name;
                    info.level = member.level;
                    info.contribution = member.activityPoint;
                }
                detail.requestList.Add(info);
            }
        }
        return detail;
    }

    #endregion
}
