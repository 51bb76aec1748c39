using System.IO;
using net.velmevel.proto;
using UnityEngine;
using Xunit;

namespace Tests.Player
{
    using Assert = Xunit.Assert; // the game has an Assert class of its own

    public class PlayerDataTests
    {
        [Fact]
        public void The_player_data_the_server_sends_reaches_the_local_player()
        {
            Game.Boot();
            // The core scene, which the start program builds and a test does not, holds the building
            // behaviour whose register the handler resets.
            new GameObject("BuildingBehavior").AddComponent<BuildingBehavior>();

            var rsp = new MsgPlayerDataRsp();
            rsp.name = "Ayla";
            rsp.level = 7;
            rsp.exp = 120;
            rsp.gemCurrency = 55;
            // Indexed by ResourceType: none, gold, food, ability points, pvp tickets.
            rsp.resources.AddRange(new[] { 0, 500, 300, 12, 4 });
            var hero = new MemHero { id = "knight", level = 3, colorRank = 2, star = 1, exp = 40, state = HeroState.HERO_STATE_READY };
            rsp.heroInfo.Add(new MsgHeroInfo { heroInfo = hero });
            rsp.items.Add(new PropertyItem { name = "potion", number = 2 });

            // Through the wire, as the server's reply reaches ONetworkClient.
            var sent = new MsgProto
            {
                header = new MessageHeader { id = MessageId.MSG_PLAYER_DATA_RSP },
                body = new MessageBody { playerDataRsp = rsp },
            };
            var wire = new MemoryStream();
            new EvnoRia().Serialize(wire, sent);
            wire.Position = 0;
            var received = (MsgProto)new EvnoRia().Deserialize(wire, null, typeof(MsgProto));

            PlayerMessage.HandlePlayerDataRsp(received.body.playerDataRsp);

            global::Player player = PlayerMgr.Instance.GetLocalPlayer();
            Assert.Equal("Ayla", player.name);
            Assert.Equal(7, player.level);
            Assert.Equal(120, player.exp);
            Assert.Equal(55, player.gemCurrency);
            Assert.Equal(500, player.GetResource(ResourceType.ResGoldCurrency));
            Assert.Equal(300, player.GetResource(ResourceType.ResFoodCurrency));
            Assert.Equal(4, player.GetResource(ResourceType.ResPvpTicket));
            Assert.Equal(2, player.GetItem("potion").number);
            Hero knight = player.HeroMgr.GetHero("knight");
            Assert.NotNull(knight);
            Assert.Equal(3, knight.info.level);
            Assert.Equal(2, knight.info.colorRank);
            Assert.Single(player.HeroMgr.ReadyHeroes);
        }
    }
}
