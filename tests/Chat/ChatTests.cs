using System;
using System.Diagnostics;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using net.velmevel.proto;
using Rtm;
using Rtm.Connection;
using Rtm.Rpc;
using UnityEngine;
using Xunit;

namespace Tests.Chat
{
    using Assert = Xunit.Assert;

    public class ChatTests
    {
        static void StepUntil(Func<bool> done)
        {
            var watch = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(watch.Elapsed.TotalSeconds < 20, "timed out");
                Host.Step(0.05f);
                Thread.Sleep(10);
            }
        }

        // The chat closed, and its end heard by the chat manager on the reading thread before the manager
        // goes: heard later, the end reaches the next test's chat manager or makes one off the main thread.
        // Then the network client goes with its name request, which no server answers: left waiting, it
        // would open the Connecting dialog on a later test's UI.
        static void CloseChat()
        {
            RtmMgr.Instance.Close();
            StepUntil(() => !RtmMgr.Instance.IsWorking);
            UnityEngine.Object.DestroyImmediate(ONetworkClient.Instance.gameObject);
        }

        // The start's configuration (the world channel's size), the chat server on a free port, and
        // player 1001's network client; the port.
        static int ChatServerFor1001()
        {
            Game.Boot();
            typeof(GameCore).GetMethod("ShowAssistant", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            int port = Server.Connection.FreePort();
            new Thread(() => ChatServer.Program.Main(new[] { port.ToString() })) { IsBackground = true }.Start();
            StepUntil(() => { try { new TcpClient("127.0.0.1", port).Close(); return true; } catch (SocketException) { return false; } });
            // A chat an earlier test closed stays closed: this test's is a new one.
            RtmMgr closed = UnityEngine.Object.FindObjectOfType<RtmMgr>();
            if (closed != null)
                UnityEngine.Object.DestroyImmediate(closed.gameObject);
            if (ONetworkClient.Instance == null)
                new GameObject("ONetworkClient").AddComponent<ONetworkClient>();
            ONetworkClient.Instance.UserId = "1001";
            PlayerMgr.Instance.GetLocalPlayer().m_userId = "1001";
            return port;
        }

        [Fact]
        public void A_world_message_typed_in_the_panel_goes_through_the_chat_server_and_shows_in_the_panel()
        {
            int port = ChatServerFor1001();

            // The HUD of the game's UI, as the city screen shows it; its chat toggle opens the chat panel.
            var ui = UnityEngine.Object.Instantiate(Resources.Load<GameObject>("GameUI"));
            GameUICommon hud = ui.GetComponentInChildren<GameUICommon>(true);
            hud.gameObject.SetActive(true);
            Host.Step(0.05f);
            hud.panelChatToggleList[0].button.OnClick();
            GamePanelChat panel = hud.panelChat;
            Assert.True(panel.gameObject.activeSelf);
            try
            {
                // The game server's chat info.
                SystemMessage.HandleRtmInfoRsp(new MsgRtmInfoRsp { host = "127.0.0.1", port = port, projectId = 1, projectKey = "key", authToken = "token" });
                StepUntil(() => RtmMgr.Instance.WorldGroupId != 0);

                panel.input.value = "hello";
                panel.btnSend.OnClick();
                // The sender's name is asked of the game server; its answer lets the line through.
                StepUntil(() => ONetworkClient.Instance.Monitor.HasRequest(MessageId.MSG_ID_NAME_MAPPING_REQ));
                var names = new MsgIdNameMappingRsp();
                names.idnames.Add(new IdNameMapping { userId = "1001", userName = "Ayla", level = 3 });
                PlayerMessage.HandleIdNameMappingRsp(names);
                StepUntil(() => panel.messageTable.GetComponentsInChildren<UIChatMessage>().Length > 0);

                UIChatMessage line = panel.messageTable.GetComponentsInChildren<UIChatMessage>()[0];
                Assert.Equal("hello", line.labelMsg.text);
                Assert.Equal("Ayla", line.Msg.senderName);
            }
            finally
            {
                CloseChat();
                UnityEngine.Object.DestroyImmediate(ui);
            }
        }

        // The game's chat at work on the chat server for player 1001 from the game server's chat info;
        // the names the game server gives player 1001 and player 1002.
        static int ChatOf1001()
        {
            int port = ChatServerFor1001();
            global::Player player = PlayerMgr.Instance.GetLocalPlayer();
            player.allianceId = 0;
            player.worldChannel = 0;
            var names = new MsgIdNameMappingRsp();
            names.idnames.Add(new IdNameMapping { userId = "1001", userName = "Ayla", level = 3 });
            names.idnames.Add(new IdNameMapping { userId = "1002", userName = "Bram", level = 4 });
            PlayerMessage.HandleIdNameMappingRsp(names);
            SystemMessage.HandleRtmInfoRsp(new MsgRtmInfoRsp { host = "127.0.0.1", port = port, projectId = 1, projectKey = "key", authToken = "token" });
            StepUntil(() => RtmMgr.Instance.WorldGroupId != 0);
            return port;
        }

        [Fact]
        public void Another_players_line_is_unread_and_the_players_own_line_coming_back_is_not()
        {
            int port = ChatOf1001();
            // Player 1002 writes to player 1001, who writes to the world channel, which hands the line back.
            var other = new TRtmClient(new TSocketClient("127.0.0.1", port), new RtmClientProcessor());
            other.AsyncConnect((ok, error) =>
            {
                other.client.Auth(1, 1002, "token", new RtmClientCallback());
                other.client.Send(1001, (byte)RTM_MSG_TYPE.TOOL_MSG, "hi Ayla", new RtmClientCallback());
            });
            RtmMgr.Instance.SendWorldMsg("hi all");
            try
            {
                StepUntil(() => RtmMgr.Instance.GetMessageLog(0)?.Length == 2);

                Assert.True(ChatMessageMonitor.Instance.HasUnread(ChatMessageMonitor.GetPrivateContainerName(1002)));
                Assert.False(ChatMessageMonitor.Instance.HasUnread("world"));
            }
            finally
            {
                other.Close();
                CloseChat();
            }
        }

        [Fact]
        public void A_line_typed_on_the_alliance_tab_with_no_alliance_stays_in_the_input()
        {
            ChatOf1001();
            var ui = UnityEngine.Object.Instantiate(Resources.Load<GameObject>("GameUI"));
            GameUICommon hud = ui.GetComponentInChildren<GameUICommon>(true);
            hud.gameObject.SetActive(true);
            hud.SetChatPanel(true);
            GamePanelChat panel = hud.panelChat;
            try
            {
                panel.toggleAlliance.OnClick();
                panel.input.value = "hello";
                panel.btnSend.OnClick();

                Assert.Equal("hello", panel.input.value);
            }
            finally
            {
                CloseChat();
                UnityEngine.Object.DestroyImmediate(ui);
            }
        }
    }
}
