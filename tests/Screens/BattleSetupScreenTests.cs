using System;
using System.Linq;
using net.velmevel.proto;
using Tests.Combat;
using UnityEngine;
using Xunit;

namespace Tests.Screens
{
    using Assert = Xunit.Assert;

    // A battle asked for through the setup and team screens, opened from GameUI.prefab as the game opens them.
    public class BattleSetupScreenTests : IDisposable
    {
        readonly GameObject m_ui;
        readonly global::Player m_player;

        // The UI root, the knight the player takes into battle, and a crusade of one round against a bandit.
        public BattleSetupScreenTests()
        {
            m_ui = Battle.LoadWithUI();
            m_player = PlayerMgr.Instance.GetLocalPlayer();
            MemHero knight = Battle.Hero("knight");
            knight.state = HeroState.HERO_STATE_READY;
            knight.abilityLevels.Add(1); // a team lists a hero by its second ability
            m_player.HeroMgr.AddHero(new global::Hero(knight), false);
            BattleProgressContextLock.SetLock(false);
            TutorialMgr.Initialize(); // as GameCore's start does

            var loader = ResourceMgr.ExternalLoader;
            Sheets.Serve(Sheets.Sheet("res/conf/tocrounddef", new[] { "tier", "toc_loot_table" }, new[] { "Rounds", "1", "" }));
            CrusaderMgr.Init();
            ResourceMgr.ExternalLoader = loader;
            m_player.level = 1;
            m_player.HeroMgr.UpdateBattleTeams(BattleTeamType.BattleTeam_Crusader, new System.Collections.Generic.List<string>(), false);
            var crusader = new Crusader { level = 1, tier = 1 };
            crusader.allLevels.Add(new CrusaderLevel { level = 1 });
            crusader.allLevels[0].levelHeros.Add(Battle.Hero("bandit"));
            CrusaderMgr.Instance.UpdateState(crusader);
        }

        public void Dispose()
        {
            BattleProgressContextLock.SetLock(false);
            Battle.Unload(m_ui);
        }

        // The screen now shown, once its Start has bound its buttons.
        static T Shown<T>(string name) where T : Component
        {
            Host.Step(0.01f);
            Assert.Equal(name, GameUI.CurrentScreen);
            return UnityEngine.Object.FindObjectOfType<T>();
        }

        static void Tap(Component button)
        {
            button.SendMessage("OnClick");
        }

        // The knight taken from the reserves, then the team's fight button: the battle asked for.
        static MsgCombatInitReq Fight(GameScreenBasicEditTeam team)
        {
            Tap(team.grideReserveHeros.GetComponentsInChildren<UIBattlePlayerHeroItem>().Single(h => h.heroID == "knight"));
            MsgProto sent = Battle.SentRequest(MessageId.MSG_COMBAT_INIT_REQ, () => Tap(team.btnFight));
            return sent.body.combatInitReq;
        }

        [Fact]
        public void A_campaign_node_opens_its_setup_whose_enter_opens_the_team_whose_fight_asks_for_the_battle()
        {
            Battle.ServeCampaign();
            m_player.HeroMgr.UpdateBattleTeams(BattleTeamType.BattleTeam_Campaign, new System.Collections.Generic.List<string>(), false);
            m_player.UpdateResource(ResourceType.ResFoodCurrency, 3);
            ClientContext.Instance.SwitchTo(ContextNodeType.Manor);

            CampaignMgr.Instance.OpenCampaign("TEST_ROAD"); // as its node on the map does when tapped
            var setup = Shown<GameScreenBattlePveSetup>("BattlePveSelCount");
            Assert.Equal("3", setup.labelFoodCost.text);

            Tap(setup.btnEnterBattle);
            MsgCombatInitReq req = Fight(Shown<GameScreenBattlePveEditTeam>("BattlePveEditTeam"));
            Assert.Equal(BattleMode.BATTLE_MODE_CAMPAIGN, req.mode);
            Assert.Equal("TEST_ROAD", req.campaignName);
        }

        [Fact]
        public void A_crusade_near_its_end_lists_its_last_rounds_and_its_current_round()
        {
            var crusader = new Crusader { level = 5, tier = 1 };
            for (int round = 1; round <= 6; round++)
                crusader.allLevels.Add(new CrusaderLevel { level = round });
            CrusaderMgr.Instance.UpdateState(crusader);

            GameUI.SwitchScreen("BattleTocSetup", false, new CrusaderBattleTocSnapshot()); // as the crusader's context opens it
            Assert.Equal("[00ffff]5[ffffff]/6", Shown<GameScreenBattleToc>("BattleTocSetup").roundInfo.text);
        }

        [Fact]
        public void A_crusade_entered_twice_tells_its_wait_in_one_box()
        {
            GameUI.SwitchScreen("BattleTocSetup", false, new CrusaderBattleTocSnapshot()); // as the crusader's context opens it
            GameUI.SwitchScreen("BattleTocSetup", false, new CrusaderBattleTocSnapshot()); // and again on the next entry
            CrusaderMgr.Instance.UpdateState(CrusaderMgr.Instance.State, true, 60000); // the server's notice of a wait

            Assert.Equal("Message", GameUI.GetCurDialogName());
            Host.Step(0.02f); // the box binds its confirm as it starts
            Tap(UnityEngine.Object.FindObjectOfType<GameDialogMessage>().buttonConfirm);
            Host.Step(0.02f);
            Assert.Null(GameUI.GetCurDialogName());
        }

        [Fact]
        public void A_crusader_round_shows_its_enemies_and_its_team_asks_for_the_crusader_battle()
        {
            // As CrusaderVisualMgr opens a round's detail.
            GameUI.SwitchScreen("UI_PreBattleScreen", false, new CrusaderBattleSetupSnapshot(1));
            var round = Shown<GameScreenBattleTocSetup>("UI_PreBattleScreen");
            Assert.Equal("bandit", round.armyHeroRoot.GetComponentInChildren<UIBattlePlayerHeroItem>().heroID);
            Assert.Equal(UIUtility.NumFormat(HeroMgr.EvaluateHeroPower(CrusaderMgr.Instance.State.allLevels[0].levelHeros[0])), round.labelArmyPower.text);

            Tap(round.btnMenu);
            MsgCombatInitReq req = Fight(Shown<GameScreenTocEditTeam>("BattleTocEditTeam"));
            Assert.Equal(BattleMode.BATTLE_MODE_CRUSADER, req.mode);
            Assert.Equal(new[] { "knight" }, m_player.HeroMgr.GetTeam(BattleTeamType.BattleTeam_Crusader));
        }

        [Fact]
        public void A_crusader_rounds_back_lands_on_the_map_and_its_teams_back_on_the_round()
        {
            // The crusader level's camera rig, whose config holds a view of the round, its heroes already
            // loaded. On a device's first crusade the config opens the map and takes the camera to the round.
            string firstCrusade = StringUtility.Contact("tocSetCamVisual", MiscUtility.UDID);
            PlayerPrefs.DeleteKey(firstCrusade);
            var rig = new GameObject("CameraRig");
            var camera = new GameObject("Camera");
            camera.transform.parent = rig.transform;
            camera.AddComponent<DragRecognizer>();
            var config = camera.AddComponent<CrusaderConfig>();
            config.toc_level_total_view = new[] { new CrusaderLevelConfig() };
            config.toc_to_next_speed = 10;
            config.lastLoadStage = 1;
            try
            {
                CrusaderVisualMgr.Instance.Init(); // as CrusaderMgr does once the level has loaded
                Assert.Equal("CrusaderMap", GameUI.CurrentScreen);
                Host.Step(0.1f); // the camera's move to the round
                Tap(Shown<GameScreenBattleTocSetup>("UI_PreBattleScreen").btnMenu);

                Tap(Shown<GameScreenTocEditTeam>("BattleTocEditTeam").btnBack);
                Tap(Shown<GameScreenBattleTocSetup>("UI_PreBattleScreen").btnBack); // its kept setup snapshot's Back
                Shown<GameScreenCrusader>("CrusaderMap");
            }
            finally
            {
                PlayerPrefs.DeleteKey(firstCrusade);
                UnityEngine.Object.DestroyImmediate(rig);
            }
        }
    }
}
