using System;
using System.Reflection;
using System.Threading;
using UnityEngine;
using Xunit;

namespace Tests.Server
{
    using Assert = Xunit.Assert;

    // The player's own requests, the chat info and the GM command through ONetworkClient to the game
    // server stand-in.
    public class PlayerTests
    {
        [Fact]
        public void What_the_player_sets_comes_back_in_the_reply_and_in_later_player_data()
        {
            using var server = new Connection();
            global::Player player = PlayerMgr.Instance.GetLocalPlayer();
            UserMgr user = GameCore.Instance.UserMgr;

            server.Request(() => PlayerMessage.SendPlayerSetNameReq("Ayla"));
            server.Request(() => PlayerMessage.SendPlayeUpdateIconReq("icon_2"));
            // The handler keeps the time zone and saves the option settings with it.
            server.Request(() => PlayerMessage.SendPlayerUpdateTimeZoneReq(3600));
            Assert.Equal("Ayla", player.name);
            Assert.Equal("icon_2", player.portrait);
            Assert.Equal(3600, user.TimeZone);

            player.name = player.portrait = "";
            user.TimeZone = 0;
            server.Request(() => PlayerMessage.SendPlayerDataReq(-1));
            Assert.Equal("Ayla", player.name);
            Assert.Equal("icon_2", player.portrait);
            Assert.Equal(3600, user.TimeZone);
        }

        [Fact]
        public void The_chat_info_leads_the_chat_manager_to_the_chat_server_and_its_world_channel_is_kept()
        {
            int port = Connection.FreePort();
            Environment.SetEnvironmentVariable("CHAT_SERVER_PORT", port.ToString());
            new Thread(() => ChatServer.Program.Main(new string[0])) { IsBackground = true }.Start();
            using var server = new Connection();
            // How many may share a world channel: the game's configuration.
            GameCore.Configuration.Load("WorldChannelMaxNumber=50");
            global::Player player = PlayerMgr.Instance.GetLocalPlayer();
            // The local player carries the id it logged in with, as PlayerMgr gives it.
            player.m_userId = server.Client.UserId;
            player.worldChannel = 0;

            server.Request(() => SystemMessage.SendRtmInfoReq());
            server.StepUntil(() => RtmMgr.Instance.IsWorking && player.worldChannel > 0);
            int channel = player.worldChannel;
            player.worldChannel = 0;
            server.Request(() => PlayerMessage.SendPlayerDataReq(-1));
            Assert.Equal(channel, player.worldChannel);
            RtmMgr.Instance.Close();
            // The chat manager hears its connection end, on the reading thread, before the harness clears it
            // away: heard later, the end reaches the next test's chat manager or makes one off the main thread.
            server.StepUntil(() => !RtmMgr.Instance.IsWorking);
            // Later logins' chat info leads nowhere: a chat manager left connecting would answer into the next test.
            Environment.SetEnvironmentVariable("CHAT_SERVER_PORT", null);
            // RtmMgr leaves its handler on PlayerMgr when it goes; other tests' user ids are no numbers.
            typeof(PlayerMgr).GetField("onNameCacheUpdated", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(PlayerMgr.Instance, null);
        }

        [Fact]
        public void A_gm_command_is_read_as_done_and_the_console_reloads_the_player()
        {
            using var server = new Connection();
            global::Player player = PlayerMgr.Instance.GetLocalPlayer();
            player.name = "";
            DebugConsoleMgr.Instance.ExecuteGMCommand("addplayerxp", "id=1/5");
            server.StepUntil(() => player.name == "player");
            Assert.False(server.Client.GMHasError);
        }
    }
}
