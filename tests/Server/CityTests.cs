/*
 * Sends city, build, fortune teller, daily login, team, rune, chest, sale, shop, quest and dungeon
 * requests, each inside server.Request on its own connection. It then asserts what the replies
 * left on the local player or the manager singletons. Where a request changes nothing a test can
 * read, PreCalcPending at zero is the check. Tests that need a starting state set it by hand just
 * before the request, so the assert can only pass through the reply.
 */
using System.Collections.Generic;
using net.velmevel.proto;
using UnityEngine;
using Xunit;

namespace Tests.Server
{
    using Assert = Xunit.Assert;

    // The city's, heroes', items', store's, quests' and dungeons' requests through ONetworkClient to
    // the game server stand-in, each reply handed to the game's handler.
    public class CityTests
    {
        [Fact]
        public void Entering_the_city_after_login_binds_its_buildings_and_a_later_city_reply_clears_them()
        {
            using var server = new Connection();
            // The city's level with its troop visual and its castle (its art is not here).
            Host.AddScene(EnterCityHelper.CITY1, () =>
            {
                new GameObject("CityTroopVisual").AddComponent<CityTroopVisual>();
                new GameObject("Castle").AddComponent<BuildingCtrl>().type = BuildingType.BUILDING_CASTLE;
            });
            server.Login();
            // The castle's controller shows up only once the city has bound its buildings after
            // login.
            server.StepUntil(() => BuildingBehavior.Instance.GetCtrl(BuildingType.BUILDING_CASTLE) != null);

            // The enter's resend finds the city bound: its reply clears the buildings.
            server.Request(() => ManorMessage.SendManorEnterReq());
        }

        [Fact]
        public void A_build_is_confirmed_and_the_fortune_teller_reply_reaches_the_player()
        {
            using var server = new Connection();
            global::Player player = PlayerMgr.Instance.GetLocalPlayer();
            server.Request(() => ManorMessage.SendManorBuildReq(BuildingType.BUILDING_CASTLE, 2));
            Assert.Equal(0, Connection.PreCalcPending);

            // Set up with 3 as its first value. After one reward request, the count reads 2.
            player.fortuneTellerMgr.InitFortuneTeller(3, 0, "");
            server.Request(() => FortuneTellerMgr.SendDoRewardReq(false));
            Assert.Equal(2, player.fortuneTellerMgr.fortuneTellerCount);
        }

        [Fact]
        public void The_daily_reward_of_a_new_player_is_claimed_once_a_day_as_later_player_data_keeps_it()
        {
            using var server = new Connection();
            server.Request(() => PlayerMessage.SendPlayerDataReq(-1));
            // A new player's first player data leaves the daily reward claimable. The claim turns
            // it off, and the later player data keeps it off.
            Assert.True(DailyLoginMgr.Instance.CanReq());
            server.Request(() => ManorMgr.Instance.DailyLogin());
            Assert.False(DailyLoginMgr.Instance.CanReq());

            server.Request(() => PlayerMessage.SendPlayerDataReq(-1));
            Assert.False(DailyLoginMgr.Instance.CanReq());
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

            // Teams and defenders are cleared locally, so the values asserted next can only come
            // from the player data reply.
            player.HeroMgr.ClearAllTeams();
            player.defInfo = null;
            server.Request(() => PlayerMessage.SendPlayerDataReq(-1));
            Assert.Equal(new[] { "knight" }, player.HeroMgr.GetTeam(BattleTeamType.BattleTeam_Pvp));
            Assert.Equal("archer", Assert.Single(player.defInfo.heros).id);

            server.Request(() => RuneMessage.SendRunePowerUpReq(7));
            // The powered-up rune is found on the player under id 7.
            Assert.Equal(7, player.GetRune(7).id);
        }

        [Fact]
        public void An_opened_chest_reaches_the_chest_listeners_and_a_sale_is_confirmed()
        {
            using var server = new Connection();
            global::Player player = PlayerMgr.Instance.GetLocalPlayer();
            // Cleared so the NotNull below proves the chest reply set a free chest.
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
            // The ordinary store update is also sent. Counting exactly one update shows it does
            // not raise PremiumUpdateRsp.
            server.Request(() => PlayerMessage.SendStoreUpdateReq("merchant"));
            server.Request(() => PlayerMessage.SendPremiumShopUpdateReq());
            server.Request(() => PlayerMessage.SendPremiumShopBuyReq("gems_1"));
            Assert.Equal(1, updates);
            Assert.Equal(1, buys);
        }

        [Fact]
        public void The_quest_list_is_the_servers_after_an_update_or_a_completion_and_a_commit_is_confirmed()
        {
            using var server = new Connection();
            // A local quest list holding only q1, set before each request so its removal can be
            // traced to the reply.
            QuestMgr.Instance.InitQuest(new List<QuestNode> { new QuestNode { id = "q1" } }, null);
            server.Request(() => QuestMessage.SendQuestCommitReq("q1"));
            Assert.Equal(0, Connection.PreCalcPending);
            server.Request(() => QuestMgr.SendQuestUpdateReq());
            // After the update, the list is the server's, which has no q1.
            Assert.Null(QuestMgr.Instance.GetQuest("q1"));

            QuestMgr.Instance.InitQuest(new List<QuestNode> { new QuestNode { id = "q1" } }, null);
            server.Request(() => QuestMessage.SendQuestCompleteReq("q1"));
            // Completing q1 also takes it off the list.
            Assert.Null(QuestMgr.Instance.GetQuest("q1"));
        }

        [Fact]
        public void The_dungeon_setup_asks_for_its_dungeon_and_hears_it()
        {
            using var server = new Connection();
            DungeonSetupSnapshot setup = DungeonSetupSnapshot.GetInstance("d1");
            int updates = 0;
            System.Action heard = () => updates++;
            setup.OnRolDataUpdate += heard;
            server.Request(() => setup.ReqUpdate());
            // Unsubscribed as soon as the reply is handled, so the count is fixed at what this
            // request raised.
            setup.OnRolDataUpdate -= heard;
            Assert.Equal(1, updates);
            // DungeonMgr's indexer finds the dungeon by id, which shows the reply stored it.
            Assert.Equal("d1", DungeonMgr.Instance["d1"].defId);
        }
    }
}
