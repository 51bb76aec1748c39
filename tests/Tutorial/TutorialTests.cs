using System.Reflection;
using net.velmevel.proto;
using UnityEngine;
using Xunit;

namespace Tests.Tutorial
{
    using Assert = Xunit.Assert;

    public class TutorialTests
    {
        [Fact]
        public void The_player_data_starts_the_first_lesson_and_its_completion_is_sent()
        {
            Game.Boot();
            var client = new GameObject("ONetworkClient").AddComponent<ONetworkClient>();
            if (Object.FindObjectOfType<BuildingBehavior>() == null)
                new GameObject("BuildingBehavior").AddComponent<BuildingBehavior>();
            // One lesson on entering the game, its one step turning the campaign shop off.
            Sheets.Serve(
                Sheets.Sheet("TutorialLessonMap", new[] { "Lesson Name", "Affix", "Enabled", "Event Trigger" },
                    new[] { "LessonMap", "Intro", "", "Yes", "GameEntry" }),
                Sheets.Sheet("TutorialLessons", new[] { "Affix", "Action1" }, new[] { "Intro", "", "DisablePveShop" }));
            // Made anew, as the start makes it, so it reads these lessons (an earlier test may have made one).
            typeof(TutorialMgr).GetField("m_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            TutorialMgr.Initialize();
            ResourceMgr.ExternalLoader = null;
            // The core scene (GameCore, ClientControl beside it) and the screen contexts the core sets up.
            if (GameCore.Instance == null)
                new GameObject("GameCore").AddComponent<GameCore>();
            if (ClientControl.Instance == null)
                new GameObject("ClientControl").AddComponent<ClientControl>();
            ClientContext.Instance.Init();

            // Logged in: the player's data is asked for.
            typeof(ClientControl).GetMethod("HandleLogin", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(ClientControl.Instance, new object[] { ONetworkClient.Error.None, "" });
            Assert.True(client.Monitor.HasRequest(MessageId.MSG_PLAYER_DATA_REQ));
            Assert.False(TActionSwitchCtrl.Get("PveShopDisable"));

            PlayerMessage.HandlePlayerDataRsp(new MsgPlayerDataRsp());
            Assert.True(TActionSwitchCtrl.Get("PveShopDisable"));
            Assert.True(TutorialMgr.Instance.IsLessonCompleted("Intro"));
            Assert.True(client.Monitor.HasRequest(MessageId.MSG_TUTORIAL_LESSON_COMPLETE));
        }
    }
}
