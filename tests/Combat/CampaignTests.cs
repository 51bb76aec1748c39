using System;
using net.velmevel.proto;
using UnityEngine;
using Xunit;

namespace Tests.Combat
{
    using Assert = Xunit.Assert;

    public class CampaignTests : IDisposable
    {
        // The UI root with its screens, as the core scene holds it.
        readonly UnityEngine.Object m_ui;

        public CampaignTests()
        {
            Battle.Load();
            m_ui = UnityEngine.Object.Instantiate(Resources.Load("GameUI", typeof(GameObject)));
        }

        public void Dispose()
        {
            UnityEngine.Object.DestroyImmediate(m_ui);
            Battle.Unload();
        }

        [Fact]
        public void A_campaign_opened_from_the_city_enters_its_chapter_and_its_setup_shows_it()
        {
            ClientContext.Instance.SwitchTo(ContextNodeType.Manor);
            int chapterEntered = 0;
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
            Assert.Equal(UIUtility.NumFormat(HeroMgr.EvaluateHeroPower(bandit.ToMemHero())), screen.labelEnemiesPower.text);
        }
    }
}
