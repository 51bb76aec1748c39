/*
 * The lesson and remind tests serve their own sheets through Sheets.Serve and clear the loader in
 * a finally, so later tests read the shipped ones. The energy test builds its armies by setting
 * their properties by reflection. Every test undoes, in a finally, what it left in static state:
 * the shop switch, the remind action, the combat objects and the last hero id.
 */
using System.Reflection;
using net.velmevel.proto;
using Tests.Server;
using UnityEngine;
using Xunit;

namespace Tests.Tutorial
{
    using Assert = Xunit.Assert;

    public class TutorialTests
    {
        [Fact]
        public void A_lesson_runs_once_the_lesson_state_arrives_and_once_completed_is_not_run_again_after_a_new_login()
        {
            using var server = new Connection();
            // One lesson on entering the game, its one step turning the campaign shop off.
            Sheets.Serve(
                Sheets.Sheet("TutorialLessonMap", new[] { "Lesson Name", "Affix", "Enabled", "Event Trigger" },
                    new[] { "LessonMap", "Intro", "", "Yes", "GameEntry" }),
                Sheets.Sheet("TutorialLessons", new[] { "Affix", "Action1" }, new[] { "Intro", "", "DisablePveShop" }));
            try
            {
                for (int login = 0; login < 2; login++)
                {
                    // A new start: the tutorial made anew, as the start makes it, so it reads these lessons.
                    TActionSwitchCtrl.Set("PveShopDisable", false);
                    typeof(TutorialMgr).GetField("m_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
                    TutorialMgr.Initialize();
                    server.Login();
                    // Completed after both logins: at the second, the completion comes with the
                    // lesson state and the lesson is not run.
                    Assert.True(TutorialMgr.Instance.IsLessonCompleted("Intro"));
                    // The lesson ran at the first login only.
                    Assert.Equal(login == 0, TActionSwitchCtrl.Get("PveShopDisable"));
                }
            }
            finally
            {
                ResourceMgr.ExternalLoader = null;
                TActionSwitchCtrl.Set("PveShopDisable", false);
            }
        }

        [Fact]
        public void A_remind_arrow_anchored_to_an_element_stays_on_the_elements_bounds_centre_as_frames_pass()
        {
            using var server = new Connection();
            // The GameUI prefab is instantiated before GameUI.Common is given the tutorial panel.
            Object.Instantiate(Resources.Load<GameObject>("GameUI"));
            // The UI root's orthographic camera, and the tutorial panel with its arrow root and arrow.
            var root = new GameObject("UI Root");
            var camera = NGUITools.AddChild(root).AddComponent<Camera>();
            camera.orthographic = true;
            camera.gameObject.AddComponent<UICamera>();
            var panel = NGUITools.AddChild(root).AddComponent<GamePanelTutorial>();
            panel.arrowRoot = NGUITools.AddChild(root);
            panel.arrowPrefab = new GameObject("Arrow");
            panel.arrowPrefab.AddComponent<UITutorialArrow>().arrows = new UITutorialArrow.ArrowCfg[0];
            GameUI.Common.panelTutorial = panel;
            // An element at (100, 50) whose 80 by 40 art sits 40 to the right of it: its bounds centre is (140, 50).
            var element = NGUITools.AddChild(root);
            element.transform.localPosition = new Vector3(100, 50, 0);
            element.AddComponent<BoxCollider>();
            // ScriptAwake names the element "Element", the UI Type the remind row gives.
            element.AddComponent<GameBasicUI>().ScriptAwake("Element");
            var art = NGUITools.AddChild(element).AddComponent<UIWidget>();
            art.transform.localPosition = new Vector3(40, 0, 0);
            art.width = 80;
            art.height = 40;
            // One row in category "RemindUI": Name "Remind", UI Type "Element".
            Sheets.Serve(Sheets.Sheet("TutorialRemindUI", new[] { "Name", "UI Type" }, new[] { "RemindUI", "Remind", "Element" }));
            var remind = new TActionRemindUI();
            try
            {
                remind.LoadFrom(new Spreadsheet("TutorialRemindUI"), "RemindUI", 0);
                remind.Execute();
                remind.UpdateAction();
                // Three frames pass, so the check is of where the arrow is kept, not only where it
                // was first put.
                for (int i = 0; i < 3; i++)
                    Host.Step(0.02f);
                Vector3 arrow = panel.arrowRoot.transform.GetChild(0).localPosition;
                // 100 + 40 in x and 50 in y: the art's centre, not the element's origin.
                Assert.True(Vector3.Distance(arrow, new Vector3(140, 50, 0)) < 0.01f, arrow.ToString());
            }
            finally
            {
                ResourceMgr.ExternalLoader = null;
                // Ends the remind action even when an assertion failed.
                remind.Abort();
            }
        }

        [Fact]
        public void A_wait_on_the_first_heros_energy_records_the_first_player_army_of_several()
        {
            foreach (string id in new[] { "knight", "bandit" })
            {
                Army army = new GameObject(id).AddComponent<Army>();
                // Ids are one more than the armies already added: 1 for knight and 2 for bandit on
                // an empty manager.
                typeof(Army).GetProperty("ArmyId").SetValue(army, CombatObjMgr.Instance.GetAllArmies().Count + 1);
                typeof(Army).GetProperty("Team").SetValue(army, Team.TEAM_FRIEND);
                typeof(Army).GetProperty("MyHero").SetValue(army, new Hero(new MemHero { id = id }));
                CombatObjMgr.Instance.Add(army);
            }
            var wait = new TActionWaitHeroEnergy();
            // "<FirstOne>" makes the wait pick the first player army, here the knight added first,
            // not the bandit.
            typeof(TActionWaitHeroEnergy).GetField("m_heroId", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(wait, "<FirstOne>");
            try
            {
                wait.Execute();
                wait.UpdateAction();
                Assert.Equal("knight", TActionWaitHeroEnergy.lastWaitFinishHeroId);
            }
            finally
            {
                // CombatObjMgr and the static hero id outlive the test, so both are cleared.
                CombatObjMgr.Instance.Clear();
                TActionWaitHeroEnergy.lastWaitFinishHeroId = string.Empty;
            }
        }
    }
}
