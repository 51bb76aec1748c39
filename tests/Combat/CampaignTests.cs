/*
 * Drives the campaign flow through the client singletons. One test opens a campaign from the city
 * context and checks the game mode, the chapter event and the setup screen's labels. The other
 * walks the team editor until it sends the combat init request. xUnit makes a new instance per
 * test, so each test gets a freshly loaded battle with UI, which Dispose unloads.
 */
using System;
using net.velmevel.proto;
using UnityEngine;
using Xunit;

namespace Tests.Combat
{
    using Assert = Xunit.Assert;

    public class CampaignTests : IDisposable
    {
        /// <summary>
        /// Root object returned by Battle.LoadWithUI, kept so Dispose can hand the same object back
        /// to Battle.Unload.
        /// </summary>
        readonly GameObject m_ui;

        public CampaignTests()
        {
            m_ui = Battle.LoadWithUI();
        }

        public void Dispose()
        {
            Battle.Unload(m_ui);
        }

        [Fact]
        public void A_campaign_opened_from_the_city_enters_its_chapter_and_its_setup_shows_it()
        {
            // The city context is entered first, so the campaign region is switched in on top of
            // it, as when the player opens it from the city.
            ClientContext.Instance.SwitchTo(ContextNodeType.Manor);
            int chapterEntered = 0;
            // Records the chapter passed to the event. It stays 0 if the event never fires, so the
            // later check against 2 also proves that it fired.
            CampaignMgr.Instance.onChapterEnter += chapter => chapterEntered = chapter;

            // A campaign on the encounter TEST ROAD, as the campaign sheet would give it.
            var info = new ResCampaignInfo { name = "road", uniqueName = "TEST_ROAD", chapter = 2, foodCost = 3 };
            ClientContext.Instance.SwitchIn(ContextNodeType.CampaignRegion, "CampaignInfo", info);

            Assert.Equal(GameMode.GAMEMODE_CAMPAIGN, ClientControl.Instance.GameMode);
            Assert.Equal(2, chapterEntered);
            Assert.Equal("BattlePveSetup", GameUI.CurrentScreen);
            var screen = UnityEngine.Object.FindObjectOfType<GameScreenBattlePveSetup>();
            Assert.Equal("3", screen.labelFoodCost.text);
            EncounterInfo bandit = Encounters.Instance.GetEncounterData("TEST_ROAD", CampaignDifficulty.CampaignDifficultyNormal)[0];
            // The enemy power label must equal the first normal-difficulty encounter entry's hero
            // power, formatted with the UI's number formatting.
            Assert.Equal(UIUtility.NumFormat(HeroMgr.EvaluateHeroPower(bandit.ToMemHero())), screen.labelEnemiesPower.text);
        }

        [Fact]
        public void The_campaign_team_asks_for_its_battle_only_with_a_hero_and_the_food()
        {
            Battle.ServeCampaign();
            CampaignMgr.Instance.SetupCampaign(CampaignMgr.Instance.GetResCampaignInfo("TEST_ROAD"));
            global::Player player = PlayerMgr.Instance.GetLocalPlayer();
            player.HeroMgr.AddHero(new Hero(Battle.Hero("knight")), false);
            player.HeroMgr.UpdateBattleTeams(BattleTeamType.BattleTeam_Campaign, new System.Collections.Generic.List<string>(), false);
            // Two food against the campaign's cost keeps the second TurnForward false; raising it
            // to 3 inside the request lets the third succeed.
            player.UpdateResource(ResourceType.ResFoodCurrency, 2);
            BattleProgressContextLock.SetLock(false);
            TutorialMgr.Initialize(); // as GameCore's start does

            var team = new CampaignEditTeamSnapshot();
            MsgProto sent = Battle.SentRequest(MessageId.MSG_COMBAT_INIT_REQ, () =>
            {
                Assert.False(team.TurnForward()); // no hero
                team.HeroSelected("knight");
                Assert.False(team.TurnForward()); // too little food
                player.UpdateResource(ResourceType.ResFoodCurrency, 3);
                Assert.True(team.TurnForward());
            });
            Assert.Equal(BattleMode.BATTLE_MODE_CAMPAIGN, sent.body.combatInitReq.mode);
            Assert.Equal("TEST_ROAD", sent.body.combatInitReq.campaignName);
            // The knight chosen in the editor is written back to the campaign team, which was
            // emptied earlier.
            Assert.Equal(new[] { "knight" }, player.HeroMgr.GetTeam(BattleTeamType.BattleTeam_Campaign));
            BattleProgressContextLock.SetLock(false);
        }
    }
}
