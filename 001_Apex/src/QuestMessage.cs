/*
 * Builds quest commit and quest complete requests for a quest ID, places each in a MessageBody
 * with its message ID, and sends it to the server, each through a different client.
 */
using net.velmevel.proto;

public class QuestMessage
{
    /// <summary>
    /// The private constructor keeps callers to the static send methods.
    /// </summary>
    private QuestMessage()
    {
    }

    /************** 发送 ***************/
    public static void SendQuestCommitReq(string questID)
    {
        MsgQuestCommitReq req = new MsgQuestCommitReq();
        req.questId = questID;

        MessageBody body = new MessageBody();
        body.questCommitReq = req;

        // Unlike the complete request, this one goes through PreCalcClient rather than
        // ONetworkClient.Instance.
        PreCalcClient.RequestServer(MessageId.MSG_QUEST_COMMIT_REQ, body);
    }

    public static void SendQuestCompleteReq(string questID)
    {
        MsgQuestCompleteReq req = new MsgQuestCompleteReq();
        req.questId = questID;

        MessageBody body = new MessageBody();
        body.questCompleteReq = req;

        ONetworkClient.Instance.RequestServer(MessageId.MSG_QUEST_COMPLETE_REQ, body);
    }
}
