using System.Reflection;
using Tests.Server;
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
    }
}
