/*
 * Three xUnit tests run alliance flows through the real screens. Each builds a city scene with
 * InCity and acts through UI clicks or manager calls. It checks that the matching request reached
 * the network client's monitor, then hands a made-up server reply straight to an AllianceMessage
 * handler and checks the screen, dialog or player state that results. InCity returns alliance 7
 * with the local player as leader plus one member, but leaves the player's allianceId to each
 * test. Dispose destroys the recorded objects and then clears the UI registration.
 */
using System.Collections.Generic;
using net.velmevel.proto;
using UnityEngine;
using Xunit;

namespace Tests.Alliance
{
    using Assert = Xunit.Assert;

    public class AllianceTests : System.IDisposable
    {
        /// <summary>
        /// Holds the UI root clone and every object Made creates; these are the only objects
        /// Dispose destroys.
        /// </summary>
        readonly List<GameObject> m_made = new List<GameObject>();

        // The UI root, the network client, the screen contexts and the city the alliance screens
        // open from, as the start leaves them; the local player leads alliance 7. The UI root is the
        // test's own: one another test left holds that test's dialogs.
        AllianceDetail InCity()
        {
            Game.Boot();
            m_made.Add(Object.Instantiate(Resources.Load<GameObject>("GameUI")));
            Made<ONetworkClient>();
            ClientContext.Instance.Init();
            // A building is added only if none exists, so one already in the scene is reused.
            if (Object.FindObjectOfType<BuildingBehavior>() == null)
                Made<BuildingBehavior>();
            // The client's Start, which would start the whole core, is kept from running.
            if (ClientControl.Instance == null)
                Made<ClientControl>().enabled = false;
            ClientContext.Instance.SwitchTo(ContextNodeType.Manor);
            PlayerMgr.Instance.GetLocalPlayer().m_userId = "101";
            var alliance = new AllianceDetail { allianceId = 7, name = "Wolves", country = "NZ" };
            alliance.members.Add(new AllianceMember { userId = "101", portrait = "", position = AlliancePosition.AlliancePosLeader });
            alliance.members.Add(new AllianceMember { userId = "102", portrait = "", position = AlliancePosition.AlliancePosMember });
            // allianceId is left to each test: 7 puts the player in this alliance, 0 leaves them
            // with none.
            return alliance;
        }

        /// <summary>
        /// Adds T to a new GameObject named after the type, records that object for Dispose, and
        /// returns the component so the caller can set it up.
        /// </summary>
        T Made<T>() where T : Component
        {
            var go = new GameObject(typeof(T).Name);
            m_made.Add(go);
            return go.AddComponent<T>();
        }

        // What the test made goes, its screens and dialogs with the UI root, so none lands in the next test.
        public void Dispose()
        {
            foreach (GameObject go in m_made)
                Object.DestroyImmediate(go);
            // Registering null after the root is destroyed leaves GameUI holding none of this
            // test's root.
            GameUI.Register(null);
        }

        static bool Requested(MessageId id)
        {
            // Reports whether the monitor holds a request with this id; the tests read it before
            // and after an action to show that the action sent it.
            return ONetworkClient.Instance.Monitor.HasRequest(id);
        }

        [Fact]
        public void The_alliance_screen_asks_its_manager_for_the_alliance_shows_it_and_opens_the_raids()
        {
            AllianceDetail alliance = InCity();
            // The player is put in alliance 7, the id of the detail fed in below.
            PlayerMgr.Instance.GetLocalPlayer().allianceId = 7;

            AllianceMgr.Instance.OpenAllianceMain();
            Assert.Equal("AllianceMain", GameUI.CurrentScreen);
            Assert.True(Requested(MessageId.MSG_ALLIANCE_DETAIL_REQ));

            // The reply goes straight to the handler as if from the server; the two members of
            // InCity's alliance make the member text start with 2/.
            AllianceMessage.HandleAllianceDetailRsp(new MsgAllianceDetailRsp { alliance = alliance }, ErrorCode.NONE);
            var view = Object.FindObjectOfType<UIAllianceMainView>();
            Assert.Equal("Wolves", view.nameValue.text);
            Assert.StartsWith("2/", view.memberValue.text);

            Assert.False(Requested(MessageId.MSG_ALLIANCE_RAIDS_BRIEF_REQ));
            // SendMessage calls OnClick on the components of the button's GameObject, as a tap
            // would.
            view.btnRaid.SendMessage("OnClick");
            Assert.True(view.raidView.gameObject.activeSelf);
            Assert.True(Requested(MessageId.MSG_ALLIANCE_RAIDS_BRIEF_REQ));
        }

        [Fact]
        public void An_alliance_created_from_the_join_screens_create_view_opens_the_main_screen_whose_leave_button_asks_to_quit()
        {
            AllianceDetail alliance = InCity();
            PlayerMgr.Instance.GetLocalPlayer().allianceId = 0;

            AllianceMgr.Instance.OpenAlliancejoin();
            Assert.Equal("AllianceJoin", GameUI.CurrentScreen);
            var join = Object.FindObjectOfType<GameScreenAllianceJoin>();
            Host.Step(0.02f); // the tabs start on the join view
            // The click on the second tab's off object switches to the create view.
            join.tabMgr.tabs[1].off.SendMessage("OnClick");
            Assert.True(join.createView.gameObject.activeSelf);
            join.createView.inputNameValue.value = "Wolves";
            join.createView.inputMessage.value = "hi";
            Assert.False(Requested(MessageId.MSG_ALLIANCE_CREATE_REQ));
            join.createView.btnCreate.SendMessage("OnClick");
            Assert.True(Requested(MessageId.MSG_ALLIANCE_CREATE_REQ));

            // The create reply alone switches to the main screen and gives the player the new
            // alliance's id, 7.
            AllianceMessage.HandleAllianceCreateRsp(new MsgAllianceCreateRsp { alliance = alliance });
            Assert.Equal("AllianceMain", GameUI.CurrentScreen);
            Assert.Equal(7, PlayerMgr.Instance.GetLocalPlayer().allianceId);

            // A detail reply fills the main view, as after opening, before its leave button is
            // used.
            AllianceMessage.HandleAllianceDetailRsp(new MsgAllianceDetailRsp { alliance = alliance }, ErrorCode.NONE);
            var view = Object.FindObjectOfType<UIAllianceMainView>();
            view.btnLeave.SendMessage("OnClick");
            Assert.Equal("Prompt", GameUI.GetCurDialogName());
            Host.Step(0.02f); // the prompt binds its buttons as it starts
            Assert.False(Requested(MessageId.MSG_ALLIANCE_QUIT_REQ));
            // The leave button only opens a prompt; the quit request goes out on confirm, which
            // also closes the prompt.
            Object.FindObjectOfType<GameDialogPrompt>().buttonConfirm.SendMessage("OnClick");
            Assert.True(Requested(MessageId.MSG_ALLIANCE_QUIT_REQ));
            Assert.Null(GameUI.GetCurDialogName());
        }

        [Fact]
        public void A_raid_in_process_opens_its_chapter_at_the_raid_difficulty_and_the_raids_map_hears_of_it()
        {
            InCity();
            // Chapter 3 with its last Hell campaign, which opens the raid, and a raid campaign.
            string[] campaign = { "unique_name", "difficulty", "chapter", "number" };
            Sheets.Serve(
                Sheets.Sheet("CampaignInfo", campaign,
                    new[] { "Campaigns", "c3_hell", "CampaignDifficultyHell", "3", "1" },
                    new[] { "Campaigns", "c3_raid", "CampaignDifficultyRaids", "3", "1" }),
                Sheets.Sheet("ChapterInfo", new[] { "chapter" }, new[] { "Chapters", "3" }));
            CampaignMgr.Init();
            ResourceMgr.ExternalLoader = null;
            CampaignMgr.Instance.ReloadCampaignHistory(new List<CampaignRecord> { new CampaignRecord { name = "c3_hell", score = 3 } });
            // An empty brief list means no chapter has a raid in process.
            AllianceMgr.Instance.UpdateRaidsChapters(new List<AllianceRaidsChapterBrief>());

            // No raid of the chapter in process: refused.
            Assert.False(AllianceMgr.Instance.RaidGo("3"));

            AllianceMgr.Instance.UpdateRaidsChapters(new List<AllianceRaidsChapterBrief> { new AllianceRaidsChapterBrief { chapter = 3, state = AllianceRaidsState.AllianceRaidsInProcess } });
            // RaidGo takes the chapter as the string "3"; on success the campaign manager's region
            // number is the int 3, its difficulty is the raid one, and the chapter's detail is
            // requested.
            Assert.True(AllianceMgr.Instance.RaidGo("3"));
            Assert.Equal(3, CampaignMgr.Instance.RegionNo);
            Assert.Equal(CampaignDifficulty.CampaignDifficultyRaids, CampaignMgr.Instance.SelectedDifficulty);
            Assert.True(Requested(MessageId.MSG_ALLIANCE_RAIDS_CHAPTER_DETAIL_REQ));

            // ready and loot count the map's two events: ready reaches 1 on the detail reply and 2
            // when the map's start update raises it again for data already held; loot reaches 1 on
            // the loot detail reply.
            int ready = 0, loot = 0;
            CampaignMapSnapshot.Instance.OnRaidDataReady += () => ready++;
            CampaignMapSnapshot.Instance.OnRaidRequestUpdate += () => loot++;
            var chapter = new AllianceRaidsChapter { chapter = 3, state = AllianceRaidsState.AllianceRaidsInProcess };
            AllianceMessage.HandleAllianceRaidsChapterDetailRsp(new MsgAllianceRaidsChapterDetailRsp { chapter = chapter });
            Assert.Equal(1, ready);
            // The raids map screen, opening after the chapter came, is told at once.
            CampaignMapSnapshot.Instance.OnStartUpdate();
            Assert.Equal(2, ready);
            // The loot dialog draws its list on the loot detail reply.
            AllianceMessage.HandleAllianceRaidsLootDetailRsp(new MsgAllianceRaidsLootDetailRsp { chapter = 3 });
            Assert.Equal(1, loot);
        }
    }
}
