using UnityEngine;
using Xunit;

namespace Tests.Server
{
    using Assert = Xunit.Assert;

    public class AccountTests
    {
        [Fact]
        public void What_the_player_sets_comes_back_in_the_reply_and_in_later_player_data()
        {
            using var server = new Connection();
            new GameObject("BuildingBehavior").AddComponent<BuildingBehavior>();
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
    }
}
