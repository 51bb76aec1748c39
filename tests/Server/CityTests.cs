using System.Collections.Generic;
using net.velmevel.proto;
using UnityEngine;
using Xunit;

namespace Tests.Server
{
    using Assert = Xunit.Assert;

    // The city's, heroes', items', store's and quests' requests through ONetworkClient to the game
    // server stand-in, each reply handed to the game's handler.
    public class CityTests
    {
        [Fact]
        public void A_build_is_confirmed_and_the_daily_reward_and_fortune_teller_replies_reach_the_player()
        {
            using var server = new Connection();
            global::Player player = PlayerMgr.Instance.GetLocalPlayer();
            server.Request(() => ManorMessage.SendManorBuildReq(BuildingType.BUILDING_CASTLE, 2));
            Assert.Equal(0, Connection.PreCalcPending);

            player.lastClaimDailyDate = new ODate { year = 2000, month = 1, day = 1 };
            server.Request(() => ManorMgr.Instance.DailyLogin());
            Assert.False(DailyLoginMgr.Instance.CanReq());

            player.fortuneTellerMgr.InitFortuneTeller(3, 0, "");
            server.Request(() => FortuneTellerMgr.SendDoRewardReq(false));
            Assert.Equal(2, player.fortuneTellerMgr.fortuneTellerCount);
        }

        [Fact]
        public void Saved_teams_come_back_in_later_player_data_and_a_powered_up_rune_is_stored()
        {
            using var server = new Connection();
            global::Player player = PlayerMgr.Instance.GetLocalPlayer();
            server.Request(() => player.HeroMgr.UpdateBattleTeams(BattleTeamType.BattleTeam_Pvp, new List<string> { "knight" }));
            var defenders = new DefenderInfo();
            defenders.heros.Add(new ProxyDefHero { id = "archer", row = 1, column = 2 });
            server.Request(() => HeroMessage.SendSaveDefenderTeamReq(defenders));
            server.Request(() => HeroMessage.SendImproveStarReq("knight"));
            Assert.Equal(0, Connection.PreCalcPending);

            player.HeroMgr.ClearAllTeams();
            player.defInfo = null;
            server.Request(() => PlayerMessage.SendPlayerDataReq(-1));
            Assert.Equal(new[] { "knight" }, player.HeroMgr.GetTeam(BattleTeamType.BattleTeam_Pvp));
            Assert.Equal("archer", Assert.Single(player.defInfo.heros).id);

            server.Request(() => RuneMessage.SendRunePowerUpReq(7));
            Assert.Equal(7, player.GetRune(7).id);
        }

        [Fact]
        public void An_opened_chest_reaches_the_chest_listeners_and_a_sale_is_confirmed()
        {
            using var server = new Connection();
            global::Player player = PlayerMgr.Instance.GetLocalPlayer();
            player.freeChest = null;
            IList<GameThingInfo> received = null;
            ItemMgr.onChestOpenReceived += rewards => received = rewards;
            server.Request(() => ItemMessage.SendChestOpenReq("chest_bronze", 1));
            Assert.NotNull(received);
            Assert.NotNull(player.freeChest);

            server.Request(() => ItemMessage.SendSellReq("potion", 1));
            Assert.Equal(0, Connection.PreCalcPending);
        }

        [Fact]
        public void The_premium_shop_hears_its_update_and_a_buy()
        {
            using var server = new Connection();
            int updates = 0, buys = 0;
            PremiumShopMgr.Instance.PremiumUpdateRsp += () => updates++;
            PremiumShopMgr.Instance.PremiumBuyRsp += () => buys++;
            server.Request(() => PlayerMessage.SendStoreUpdateReq("merchant"));
            server.Request(() => PlayerMessage.SendPremiumShopUpdateReq());
            server.Request(() => PlayerMessage.SendPremiumShopBuyReq("gems_1"));
            Assert.Equal(1, updates);
            Assert.Equal(1, buys);
        }

        [Fact]
        public void The_quest_list_is_the_servers_and_a_commit_is_confirmed()
        {
            using var server = new Connection();
            QuestMgr.Instance.InitQuest(new List<QuestNode> { new QuestNode { id = "q1" } }, null);
            server.Request(() => QuestMessage.SendQuestCommitReq("q1"));
            Assert.Equal(0, Connection.PreCalcPending);
            server.Request(() => QuestMgr.SendQuestUpdateReq());
            Assert.Null(QuestMgr.Instance.GetQuest("q1"));
        }
    }
}
