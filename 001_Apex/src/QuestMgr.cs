/*
 * Keeps the quest rows read from the QuestInfo sheet, keyed by quest id, apart from the player's
 * quest states and history, which only InitQuest replaces. The sheet rows come in through
 * Initialize, so until it runs every typed lookup and the screen list find nothing. The player's
 * state arrives when a MsgQuestUpdateRsp reaches HandleQuestUpdateRsp, which calls InitQuest on
 * the shared instance and then raises OnQuestUpdate. Claims and quick completes only send a
 * request and change nothing locally until the next update arrives.
 */
using System;
using System.Collections.Generic;
using net.velmevel.proto;

/// <summary>
/// The quests: their static rows (the QuestInfo sheet, read by Initialize) and the player's quest
/// states and history as the server sends them. It is the quest screen's provider.
/// </summary>
public class QuestMgr : IQuestInfoProvider
{
    /// <summary>
    /// Created when the class is first used; Instance always returns this one object, so the static
    /// response handler and the screen share the same maps.
    /// </summary>
    private static QuestMgr s_instance = new QuestMgr();

    public static QuestMgr Instance
    {
        get { return s_instance; }
    }

    /// <summary>
    /// Raised only at the end of InitQuest, after both the quest map and the history are replaced,
    /// so listeners read the new state.
    /// </summary>
    public event Action OnQuestUpdate;

    /// <summary>
    /// Sheet rows by questID; a later row with the same id, in any tab, overwrites an earlier one.
    /// </summary>
    private Dictionary<string, ResQuestInfo> m_infos = new Dictionary<string, ResQuestInfo>();
    private Dictionary<string, QuestNode> m_quests = new Dictionary<string, QuestNode>();
    private List<QuestHistoryNode> m_history = new List<QuestHistoryNode>();

    public void Initialize()
    {
        // Clearing first lets a second call reload the sheet without keeping rows that were
        // removed from it.
        m_infos.Clear();
        Spreadsheet sheet = new Spreadsheet("QuestInfo");
        foreach (string tab in sheet.Categories)
        {
            for (int row = 0; row < sheet.GetNumRows(tab); row++)
            {
                ResQuestInfo info = new ResQuestInfo();
                info.LoadFrom(sheet, tab, row);
                m_infos[info.questID] = info;
            }
        }
    }

    public ResQuestInfo GetInfo(string questId)
    {
        ResQuestInfo info;
        // A null id returns null here, since Dictionary.TryGetValue throws on a null key.
        return questId != null && m_infos.TryGetValue(questId, out info) ? info : null;
    }

    public QuestNode GetQuest(string questId)
    {
        QuestNode quest;
        return questId != null && m_quests.TryGetValue(questId, out quest) ? quest : null;
    }

    public void InitQuest(List<QuestNode> quests, List<QuestHistoryNode> history)
    {
        m_quests.Clear();
        foreach (QuestNode quest in quests)
        {
            // The set is replaced, not merged. Entries with no id are dropped, and two entries
            // with one id leave the later one.
            if (quest != null && !string.IsNullOrEmpty(quest.id))
            {
                m_quests[quest.id] = quest;
            }
        }
        // The history is copied into a new list, so later changes to the caller's list do not
        // reach it; null gives an empty history.
        m_history = history != null ? new List<QuestHistoryNode>(history) : new List<QuestHistoryNode>();
        if (OnQuestUpdate != null)
        {
            OnQuestUpdate();
        }
    }

    /// <summary>True while a quest waits for its reward to be claimed.</summary>
    public bool GetCommonNotice()
    {
        // Unlike IsNotice, this does not look up the sheet row, so a complete quest with no row
        // still counts. With no quests the result is false.
        foreach (QuestNode quest in m_quests.Values)
        {
            if (quest.state == QuestStateType.QUEST_STATE_TYPE_COMPLETE)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>True while the quest asking for this survey is in progress.</summary>
    public bool IsQuestionnaireMissionActive(string surveyId)
    {
        foreach (QuestNode quest in m_quests.Values)
        {
            ResQuestInfo info = GetInfo(quest.id);
            if (info != null && info.conditionID == surveyId && quest.state == QuestStateType.QUEST_STATE_TYPE_INPROGRESS)
            {
                return true;
            }
        }
        return false;
    }

    #region IQuestInfoProvider

    /// <summary>
    /// The player's open quests of a type (unlocked, in progress, or complete and waiting for
    /// their reward), in the sheet's priority order.
    /// </summary>
    public IList<UIQuestItemInfo> GetQuestItems(QuestType type)
    {
        List<UIQuestItemInfo> items = new List<UIQuestItemInfo>();
        foreach (QuestNode quest in m_quests.Values)
        {
            ResQuestInfo info = GetInfo(quest.id);
            // The range test relies on the enum's order: states from unlocked through complete,
            // inclusive, are listed, and a quest with no sheet row is left out.
            if (info == null || info.questType != type ||
                quest.state < QuestStateType.QUEST_STATE_TYPE_UNLOCKED || quest.state > QuestStateType.QUEST_STATE_TYPE_COMPLETE)
            {
                continue;
            }
            UIQuestItemInfo item = new UIQuestItemInfo();
            item.questType = type;
            item.questID = quest.id;
            item.questIcon = info.Icon;
            item.priority = info.priority;
            item.colorRank = info.frameColorRank;
            item.questName = info.locTagName;
            item.description = info.locTagDesc;
            item.detailDesc = info.locTagDetailDesc;
            item.objectiveStr = info.locTagObjective;
            // For example, progress 3 with requireCount 10 shows "3/10".
            item.progress = string.Format("{0}/{1}", quest.progress, info.requireCount);
            item.claim = quest.state == QuestStateType.QUEST_STATE_TYPE_COMPLETE;
            // A quest with dates (read by OUtility.GetDateTimeFromStr) counts down to its start, then
            // to its end.
            item.showRemainTime = info.showRemainTime && info.IsTimeLimit();
            if (item.showRemainTime)
            {
                DateTime start = OUtility.GetDateTimeFromStr(info.startTime);
                // keepTime tells which mark is counted to. With start 12:00:00 and ServerNow
                // 11:59:30, keepTime is false and remainTime is 30; the cast drops fractions of a
                // second, and past the end the value is negative.
                item.keepTime = OUtility.ServerNow >= start;
                DateTime until = item.keepTime ? OUtility.GetDateTimeFromStr(info.endTime) : start;
                item.remainTime = (int)(until - OUtility.ServerNow).TotalSeconds;
            }
            item.rewards = new List<UIGameThingInfo>();
            foreach (GameThingInfo reward in GetRewards(info))
            {
                UIGameThingInfo rewardInfo = new UIGameThingInfo();
                SnapshotUtility.GtToCombatReward(reward, rewardInfo);
                item.rewards.Add(rewardInfo);
            }
            items.Add(item);
        }
        items.Sort(new ResQuestInfoComparer());
        return items;
    }

    private static List<GameThingInfo> GetRewards(ResQuestInfo info)
    {
        List<GameThingInfo> rewards = new List<GameThingInfo>();
        // The five reward columns are read as parallel slots: slot i uses things[i], ids[i] and
        // counts[i].
        GameThing[] things = { info.rewardThing1, info.rewardThing2, info.rewardThing3, info.rewardThing4, info.rewardThing5 };
        string[] ids = { info.rewardID1, info.rewardID2, info.rewardID3, info.rewardID4, info.rewardID5 };
        int[] counts = { info.rewardCount1, info.rewardCount2, info.rewardCount3, info.rewardCount4, info.rewardCount5 };
        for (int i = 0; i < things.Length; i++)
        {
            // An empty slot (GameNone) is skipped and the rest keep their order; with slots 1 and
            // 3 set, the list holds two rewards, slot 1 first.
            if (things[i] != GameThing.GameNone)
            {
                GameThingInfo reward = new GameThingInfo { thing = things[i], count = counts[i] };
                // The key is set only for a non-empty id; otherwise it is left as the new
                // GameThingInfo has it.
                if (!string.IsNullOrEmpty(ids[i]))
                {
                    reward.key = ids[i];
                }
                rewards.Add(reward);
            }
        }
        return rewards;
    }

    /// <summary>True when a resource of the reward would pass the player's limit of it.</summary>
    public bool IsQuestRewardOverCapacity(string id)
    {
        // An id with no sheet row reports no overflow.
        ResQuestInfo info = GetInfo(id);
        if (info == null)
        {
            return false;
        }
        Player player = PlayerMgr.Instance.GetLocalPlayer();
        foreach (GameThingInfo reward in GetRewards(info))
        {
            ResourceType type = SnapshotUtility.GetResTypeFromGameThing(reward.thing);
            // Things that map to no resource (ResNone) are never over capacity. With limit 1000,
            // 950 held and a reward of 60, 60 > 50 gives true; a reward of exactly 50 fits.
            if (type != ResourceType.ResNone && reward.count > PlayerMgr.Instance.GetResourceLimit(type) - player.GetResource(type))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>Claims a complete quest's reward: the quest is committed, pre-calculated.</summary>
    public bool FinishQuest(string id)
    {
        QuestNode quest = GetQuest(id);
        // Only a quest in the complete state can be claimed; unknown ids and other states return
        // false without sending anything.
        if (quest == null || quest.state != QuestStateType.QUEST_STATE_TYPE_COMPLETE)
        {
            return false;
        }
        // True means the request was sent, not that the server accepted it; the local quest keeps
        // its state until an update response goes through InitQuest.
        QuestMessage.SendQuestCommitReq(id);
        return true;
    }

    /// <summary>Quickly ends a quest in progress: the server completes it.</summary>
    public bool QuestQuicklyStart(UIQuestItemInfo questItem)
    {
        QuestNode quest = questItem != null ? GetQuest(questItem.questID) : null;
        if (quest == null || quest.state != QuestStateType.QUEST_STATE_TYPE_INPROGRESS)
        {
            return false;
        }
        QuestMessage.SendQuestCompleteReq(quest.id);
        return true;
    }

    /// <summary>
    /// These four values are read from the local player and PlayerMgr at every get and are never
    /// cached here.
    /// </summary>
    public int gold
    {
        get { return PlayerMgr.Instance.GetLocalPlayer().GetResource(ResourceType.ResGoldCurrency); }
    }

    public int gemCurrency
    {
        get { return PlayerMgr.Instance.GetLocalPlayer().gemCurrency; }
    }

    public int food
    {
        get { return PlayerMgr.Instance.GetLocalPlayer().GetResource(ResourceType.ResFoodCurrency); }
    }

    public int foodCapacity
    {
        get { return PlayerMgr.Instance.GetResourceLimit(ResourceType.ResFoodCurrency); }
    }

    /// <summary>True while a quest of the type waits for its reward to be claimed.</summary>
    public bool IsNotice(QuestType type)
    {
        foreach (QuestNode quest in m_quests.Values)
        {
            ResQuestInfo info = GetInfo(quest.id);
            if (info != null && info.questType == type && quest.state == QuestStateType.QUEST_STATE_TYPE_COMPLETE)
            {
                return true;
            }
        }
        return false;
    }

    public bool SendQuestDataReq()
    {
        // Returns true as soon as the request is handed to the network client; the quest data
        // change only when HandleQuestUpdateRsp runs.
        SendQuestUpdateReq();
        return true;
    }

    public void TurnBack()
    {
        ClientContext.Instance.SwitchOut(ContextNodeType.None);
    }

    /// <summary>The daily quests stay locked while the campaign a daily quest names is not finished.</summary>
    public bool IsLockDaily
    {
        get
        {
            // This scans the sheet rows, not the player's quests, so one daily row with an
            // unfinished campaign lock makes the result true whatever quests the player holds.
            foreach (ResQuestInfo info in m_infos.Values)
            {
                if (info.questType == QuestType.QUEST_TYPE_DAILY && info.IsCampaignLock() && !CampaignMgr.Instance.IsCampaignFinished(info.campaignLock))
                {
                    return true;
                }
            }
            return false;
        }
    }

    #endregion

    public static void SendQuestUpdateReq()
    {
        MessageBody body = new MessageBody();
        body.questUpdateReq = new MsgQuestUpdateReq();
        ONetworkClient.Instance.RequestServer(MessageId.MSG_QUEST_UPDATE_REQ, body);
    }

    public static void HandleQuestUpdateRsp(MsgQuestUpdateRsp rsp)
    {
        // Goes through the shared instance, so the response replaces the quests and history the
        // screen reads and raises OnQuestUpdate.
        Instance.InitQuest(rsp.quests, rsp.questHistory);
    }
}
