using System;
using System.Collections.Generic;
using net.velmevel.proto;

/// <summary>
/// The quests: their static rows (the QuestInfo sheet, read by Initialize) and the player's quest
/// states and history as the server sends them.
/// </summary>
public class QuestMgr
{
    private static QuestMgr s_instance = new QuestMgr();

    public static QuestMgr Instance
    {
        get { return s_instance; }
    }

    public event Action OnQuestUpdate;

    private Dictionary<string, ResQuestInfo> m_infos = new Dictionary<string, ResQuestInfo>();
    private Dictionary<string, QuestNode> m_quests = new Dictionary<string, QuestNode>();
    private List<QuestHistoryNode> m_history = new List<QuestHistoryNode>();

    public void Initialize()
    {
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
            if (quest != null && !string.IsNullOrEmpty(quest.id))
            {
                m_quests[quest.id] = quest;
            }
        }
        m_history = history != null ? new List<QuestHistoryNode>(history) : new List<QuestHistoryNode>();
        if (OnQuestUpdate != null)
        {
            OnQuestUpdate();
        }
    }

    /// <summary>True while a quest waits for its reward to be claimed.</summary>
    public bool GetCommonNotice()
    {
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

    public static void SendQuestUpdateReq()
    {
        MessageBody body = new MessageBody();
        body.questUpdateReq = new MsgQuestUpdateReq();
        ONetworkClient.Instance.RequestServer(MessageId.MSG_QUEST_UPDATE_REQ, body);
    }

    public static void HandleQuestUpdateRsp(MsgQuestUpdateRsp rsp)
    {
        Instance.InitQuest(rsp.quests, rsp.questHistory);
    }
}
