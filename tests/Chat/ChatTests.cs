using System;
using System.Diagnostics;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using net.velmevel.proto;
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

        [Fact]
        public void A_world_message_typed_in_the_panel_goes_through_the_chat_server_and_shows_in_the_panel()
        {
            Game.Boot();
            // The start's configuration: the world channel's size.
            typeof(GameCore).GetMethod("ShowAssistant", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            int port = Server.Connection.FreePort();
            new Thread(() => ChatServer.Program.Main(new[] { port.ToString() })) { IsBackground = true }.Start();
            StepUntil(() => { try { new TcpClient("127.0.0.1", port).Close(); return true; } catch (SocketException) { return false; } });

            if (ONetworkClient.Instance == null)
                new GameObject("ONetworkClient").AddComponent<ONetworkClient>();
            ONetworkClient.Instance.UserId = "1001";
            PlayerMgr.Instance.GetLocalPlayer().m_userId = "1001";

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
                RtmMgr.Instance.Close();
                UnityEngine.Object.DestroyImmediate(ui);
            }
        }
    }
}
