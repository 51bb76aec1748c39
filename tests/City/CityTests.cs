/*
 * Tests the city's building unlocks, building screens, city notices and the fortune teller's
 * refresh against the game booted in the test process. Most tests start from City, which writes a
 * rating-1 row into BuildingBehavior's private static building sheet so the chosen type opens at
 * player level 5. That sheet stays for the whole process, so every test that writes a row clears
 * it again in its finally block. Tests that make the UI root destroy it and call
 * GameUI.Register(null), and those that make a ClientControl or network client destroy it, so
 * nothing reaches a later test.
 */
using System.Diagnostics;
using System.Reflection;
using net.velmevel.proto;
using UnityEngine;
using Xunit;

namespace Tests.City
{
    using Assert = Xunit.Assert;

    public class CityTests
    {
        // The city's buildings, and the building sheet's row for the type: it opens at level 5. The
        // sheet, whose row the test clears.
        static BuildingBehavior City(BuildingType type, out ResBuildingInfo[,] sheet)
        {
            Game.Boot();
            // BuildingBehavior.Instance lives on between tests, so a new one is made only when
            // none is there yet.
            if (BuildingBehavior.Instance == null)
                new GameObject("BuildingBehavior").AddComponent<BuildingBehavior>();
            // The field holds an array, so the value returned is the same sheet BuildingBehavior
            // reads: rows written here are seen by the game's code, indexed by building type then
            // rating.
            sheet = (ResBuildingInfo[,])typeof(BuildingBehavior).GetField("s_buildingStaticInfos", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            // Only the rating-1 row is filled, with its playerLevel gate of 5; its other fields
            // keep their defaults.
            sheet[(int)type, 1] = new ResBuildingInfo { type = type, rating = 1, playerLevel = 5 };
            return BuildingBehavior.Instance;
        }

        [Fact]
        public void A_building_gated_by_level_unlocks_when_the_player_levels_up_in_the_city()
        {
            BuildingBehavior city = City(BuildingType.BUILDING_DUNGEON, out var sheet);
            var client = new GameObject("ClientControl").AddComponent<ClientControl>();
            // The player is in the city.
            typeof(ClientControl).GetField("m_gameMode", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(client, GameMode.GAMEMODE_MANOR);
            try
            {
                city.InitPlayerRegister();
                city.ResetBuildingInst(new[] { new BuildingInfo { type = BuildingType.BUILDING_DUNGEON, isLock = true } });
                // Level 4 is one below the row's gate of 5; the update below raises it to exactly
                // 5.
                PlayerMgr.Instance.GetLocalPlayer().level = 4;

                PlayerMessage.HanldeGameDataChangedNty(new MsgGameDataUpdateNty { data = new GameDataSync { level = 5 } });

                Assert.False(city.GetInst(BuildingType.BUILDING_DUNGEON).isLock);
            }
            finally
            {
                // The row is cleared and the client destroyed so a later test sees neither the
                // dungeon's gate nor the city game mode.
                sheet[(int)BuildingType.BUILDING_DUNGEON, 1] = null;
                Object.DestroyImmediate(client.gameObject);
            }
        }

        [Fact]
        public void A_building_unlocked_out_of_the_city_shows_its_notice_which_closes_itself()
        {
            BuildingBehavior city = City(BuildingType.BUILDING_ALLIANCE, out var sheet);
            city.ResetBuildingInst(new[] { new BuildingInfo { type = BuildingType.BUILDING_ALLIANCE, isLock = true } });
            var player = PlayerMgr.Instance.GetLocalPlayer();
            // The level is kept and put back at the end, because the local player outlives the
            // test.
            int level = player.level;
            // The level is set before the UI root is there: a city screen left by an earlier test
            // would open its level-up dialog on it.
            player.level = 5;
            GameObject ui = Object.Instantiate(Resources.Load<GameObject>("GameUI"));
            try
            {
                // Its duration, three seconds by default, runs on the real clock.
                var clock = Stopwatch.StartNew();
                city.CheckAllianceBuildingUnlock(false);
                Assert.Equal("CityNotice", GameUI.GetCurDialogName());
                var notice = Object.FindObjectOfType<GameDialogCityNoticeInfo>();
                Assert.True(notice.gameObject.activeSelf);

                Game.StepWhile(() => GameUI.GetCurDialogName() != null);
                Assert.Null(GameUI.GetCurDialogName());
                // At least three seconds of real time must pass before the notice closes; the
                // upper bound of 10 fails a notice that stays open instead.
                Assert.InRange(clock.Elapsed.TotalSeconds, 3, 10);
                Assert.False(notice.gameObject.activeSelf);
            }
            finally
            {
                Object.DestroyImmediate(ui);
                GameUI.Register(null);
                player.level = level;
                sheet[(int)BuildingType.BUILDING_ALLIANCE, 1] = null;
            }
        }

        [Fact]
        public void Building_checks_on_entering_the_city_pass_over_types_the_server_did_not_send()
        {
            BuildingBehavior city = City(BuildingType.BUILDING_CASTLE, out var sheet);
            // Only the castle is in the server's list; the other four checks look for types the
            // list lacks.
            city.ResetBuildingInst(new[] { new BuildingInfo { type = BuildingType.BUILDING_CASTLE } });
            try
            {
                // As the city checks them once its level is there; the server sent the castle alone.
                city.CheckTocBuildingUnlock();
                city.CheckDungeonBuildingUnlock();
                city.CheckTreasureBuildingUnlock();
                city.CheckFortressBuildingUnlock();
                city.CheckAllianceBuildingUnlock();
                // playerUnlockBuilding staying false shows that none of the five checks took a
                // missing type as newly unlocked.
                Assert.False(city.playerUnlockBuilding);
            }
            finally
            {
                sheet[(int)BuildingType.BUILDING_CASTLE, 1] = null;
            }
        }

        [Fact]
        public void An_unlocked_building_opens_its_screen_in_a_city_with_no_godrays()
        {
            BuildingBehavior city = City(BuildingType.BUILDING_FORTUNETELLER, out var sheet);
            GameObject ui = Object.Instantiate(Resources.Load<GameObject>("GameUI"));
            try
            {
                // The scene holds no godrays manager.
                TutorialMgr.Initialize(); // as GameCore's start does
                city.ResetBuildingScene();
                city.ResetBuildingInst(new[] { new BuildingInfo { type = BuildingType.BUILDING_FORTUNETELLER, isLock = false } });
                city.OpenBuildingScreen(BuildingType.BUILDING_FORTUNETELLER, "");
                Assert.Equal("FortuneTeller", GameUI.CurrentScreen);
            }
            finally
            {
                Object.DestroyImmediate(ui);
                GameUI.Register(null);
                sheet[(int)BuildingType.BUILDING_FORTUNETELLER, 1] = null;
            }
        }

        [Fact]
        public void A_building_type_with_a_rating_2_row_can_be_raised_to_rating_2()
        {
            City(BuildingType.BUILDING_GEMMINE, out var sheet);
            sheet[(int)BuildingType.BUILDING_GEMMINE, 2] = new ResBuildingInfo { type = BuildingType.BUILDING_GEMMINE, rating = 2 };
            try
            {
                Assert.Equal(ErrorCode.NONE, BuildingBehavior.Instance.CheckBuildingCondition(BuildingType.BUILDING_GEMMINE, 2));
            }
            finally
            {
                sheet[(int)BuildingType.BUILDING_GEMMINE, 1] = null;
                sheet[(int)BuildingType.BUILDING_GEMMINE, 2] = null;
            }
        }

        [Fact]
        public void A_notice_closed_from_its_mask_calls_its_caller_back()
        {
            Game.Boot();
            GameObject ui = Object.Instantiate(Resources.Load<GameObject>("GameUI"));
            try
            {
                // As a crusade's round notice opens the round when it closes.
                bool calledBack = false;
                // Empty title and text, a three-second duration, and a callback that sets the
                // flag.
                GameUI.CenterMessage("", "", 3f, () => calledBack = true);
                // A click on the notice's background mask closes it at once, well before its three
                // seconds, and the callback must already have run when SendMessage returns.
                Object.FindObjectOfType<GameDialogCityNoticeInfo>().bgMask.SendMessage("OnClick");
                Assert.True(calledBack);
            }
            finally
            {
                Object.DestroyImmediate(ui);
                GameUI.Register(null);
            }
        }

        [Fact]
        public void A_fortune_teller_table_past_its_refresh_time_asks_for_the_next_and_the_countdown_goes_on()
        {
            Game.Boot();
            // The network client is needed so the handler's request is recorded by its Monitor.
            if (ONetworkClient.Instance == null)
                new GameObject("ONetworkClient").AddComponent<ONetworkClient>();
            FortuneTellerMgr fortuneTeller = PlayerMgr.Instance.GetLocalPlayer().fortuneTellerMgr;

            // A table whose refresh time passed 60 seconds ago.
            PlayerMessage.HandleFortuneTellerInfoRsp(new MsgFortuneTellerInfoRsp { count = 1, refreshTime = OUtility.NowSecond - 60, lootStr = "" });
            // At 0 the fortune teller screen reloads the table and reads the time again.
            Assert.True(fortuneTeller.refreshRemainTime > 0);
            Assert.True(ONetworkClient.Instance.Monitor.HasRequest(MessageId.MSG_FORTUNE_TELLER_INFO_REQ));

            // The server's answer with the next table, which refreshes in an hour.
            PlayerMessage.HandleFortuneTellerInfoRsp(new MsgFortuneTellerInfoRsp { count = 1, refreshTime = OUtility.NowSecond + 3600, lootStr = "" });
            // The value is 3600 minus at most one second, because NowSecond may tick between
            // building the reply and reading the remaining time.
            Assert.InRange(fortuneTeller.refreshRemainTime, 3599, 3600);
            // The client goes with its request, which no server answers: left waiting, it would open the
            // Connecting dialog on a later test's UI.
            Object.DestroyImmediate(ONetworkClient.Instance.gameObject);
        }
    }
}
