/*
 * Contract for quest screens: quest items by QuestType, finishing or quick-starting quests, and
 * notice flags per type. It also exposes gold, gems, food and food capacity, and SendQuestDataReq
 * requests data whose arrival is signalled by OnQuestUpdate.
 */
using System;
using System.Collections.Generic;
using net.velmevel.proto;

public interface IQuestInfoProvider
{
    event Action OnQuestUpdate;
    IList<UIQuestItemInfo> GetQuestItems(QuestType type);
    /// <summary>
    /// Checks whether claiming the quest's reward would exceed capacity.
    /// </summary>
    bool IsQuestRewardOverCapacity(string id);
    bool FinishQuest(string id);

    int gold { get; }
    int gemCurrency { get; }
    int food { get; }
    int foodCapacity { get; }
    bool IsNotice(QuestType type);
    bool QuestQuicklyStart(UIQuestItemInfo questItem);
    bool SendQuestDataReq();
    void TurnBack();
    bool IsLockDaily { get; }
}
