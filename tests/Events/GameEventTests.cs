using net.velmevel.proto;
using UnityEngine;
using Xunit;

namespace Tests.Events
{
    using Assert = Xunit.Assert;

    public class GameEventTests
    {
        [Fact]
        public void The_event_list_of_the_player_data_answers_which_events_run_and_the_events_are_asked_for_again()
        {
            Game.Boot();
            var client = new GameObject("ONetworkClient").AddComponent<ONetworkClient>();
            // The city scene holds the building behaviour that the player data handler resets.
            if (Object.FindObjectOfType<BuildingBehavior>() == null)
                new GameObject("BuildingBehavior").AddComponent<BuildingBehavior>();
            var rsp = new MsgPlayerDataRsp();
            rsp.eventList.Add(new EventInfo { eventId = "harvest" });

            PlayerMessage.HandlePlayerDataRsp(rsp);
            Assert.True(GameEventMgr.Instance.IsEventActive("harvest"));
            Assert.False(GameEventMgr.Instance.IsEventActive("festival"));

            // The manager's next frame once its interval has passed (an earlier test's frames may have asked).
            typeof(GameEventMgr).GetField("updateTime", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(GameEventMgr.Instance, 0f);
            typeof(GameEventMgr).GetMethod("Update", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(GameEventMgr.Instance, null);
            Assert.True(client.Monitor.HasRequest(MessageId.MSG_EVENT_DATA_REQ));
            // The client goes with its request, which no server answers: left waiting, it would open the
            // Connecting dialog on a later test's UI.
            Object.DestroyImmediate(client.gameObject);
        }
    }
}
