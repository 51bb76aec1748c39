/*
 * Takes one alliance through create, reload from player data, detail request, leaving and search.
 * Each step is a request whose reply the next asserts read from the player or AllianceMgr.
 */
using System.Linq;
using net.velmevel.proto;
using Xunit;

namespace Tests.Server
{
    using Assert = Xunit.Assert;

    public class AllianceTests
    {
        [Fact]
        public void The_alliance_created_comes_back_in_player_data_detail_and_list_and_quitting_leaves_it()
        {
            using var server = new Connection();
            global::Player player = PlayerMgr.Instance.GetLocalPlayer();
            AllianceMgr alliances = AllianceMgr.Instance;

            server.Request(() => AllianceMessage.SendAllianceCreateReq("Wolves", 2, "NZ", "hi", AllianceType.AT_OPEN));
            Assert.Equal("Wolves", player.allianceName);

            // The id is zeroed and the manager closed, so isInAlliance can only come back true
            // through the player data reply.
            player.allianceId = 0;
            alliances.Close();
            server.Request(() => PlayerMessage.SendPlayerDataReq(-1));
            Assert.True(alliances.isInAlliance);
            server.Request(() => alliances.ReqAllianceData());
            // One member: the creator alone.
            Assert.Equal(("Wolves", 1), (alliances.GetOwnAllianceInfo().nameValue, alliances.GetOwnAllianceInfo().memberNum));

            // The quit reply clears the alliance before it switches screens (none here).
            server.Request(() => alliances.Leave());
            // Leaving is checked both by the flag and by the own alliance info being gone.
            Assert.False(alliances.isInAlliance);
            Assert.Null(alliances.GetOwnAllianceInfo());
            server.Request(() => alliances.Search(""));
            UIAllianceItemBaseInfo listed = alliances.GetJoinList().Single();
            // The alliance is still listed by the search, now with 0 members after its only member
            // left.
            Assert.Equal(("Wolves", 0), (listed.nameValue, listed.memberNum));
        }
    }
}
