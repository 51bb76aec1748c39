using net.velmevel.proto;
using UnityEngine;
using Xunit;

namespace Tests.Quests
{
    using Assert = Xunit.Assert;

    public class QuestTests
    {
        [Fact]
        public void The_quest_screen_provider_asks_for_the_quests_hears_the_reply_commits_a_claimed_quest_and_completes_a_quick_one()
        {
            Game.Boot();
            PreCalcClient.Init();
            var client = new GameObject("ONetworkClient").AddComponent<ONetworkClient>();
            // What GameUICommon hands the quest screen.
            IQuestInfoProvider quests = QuestMgr.Instance;
            int updates = 0;
            quests.OnQuestUpdate += () => updates++;

            Assert.True(quests.SendQuestDataReq());
            Assert.True(client.Monitor.HasRequest(MessageId.MSG_QUEST_UPDATE_REQ));

            var rsp = new MsgQuestUpdateRsp();
            rsp.quests.Add(new QuestNode { id = "win_3", state = QuestStateType.QUEST_STATE_TYPE_COMPLETE });
            rsp.quests.Add(new QuestNode { id = "win_9", state = QuestStateType.QUEST_STATE_TYPE_INPROGRESS });
            QuestMgr.HandleQuestUpdateRsp(rsp);
            Assert.Equal(1, updates);

            // Only a complete quest is claimed: its reward is pre-calculated and the quest committed.
            Assert.False(quests.FinishQuest("win_9"));
            Assert.False(client.Monitor.HasRequest(MessageId.MSG_QUEST_COMMIT_REQ));
            Assert.True(quests.FinishQuest("win_3"));
            Assert.True(client.Monitor.HasRequest(MessageId.MSG_QUEST_COMMIT_REQ));
            Assert.False(client.Monitor.HasRequest(MessageId.MSG_QUEST_COMPLETE_REQ));
            // A quest in progress is completed at once.
            Assert.True(quests.QuestQuicklyStart(new UIQuestItemInfo { questID = "win_9" }));
            Assert.True(client.Monitor.HasRequest(MessageId.MSG_QUEST_COMPLETE_REQ));
            // The client goes with its requests, which no server answers: left waiting, it would open the
            // Connecting dialog on a later test's UI.
            Object.DestroyImmediate(client.gameObject);
        }
    }
}
