/*
 * Checks that the tip manager, fed a two-tip sheet with a fixed random seed and no stored recent
 * tips, returns a tip on each of six calls.
 */
using UnityEngine;
using Xunit;

namespace Tests.UI
{
    using Assert = Xunit.Assert;

    public class LoadingTipTests
    {
        [Fact]
        public void A_category_of_two_weighted_tips_gives_a_tip_each_time_the_loading_screen_asks()
        {
            Game.Boot();
            // Two tips of weight 3: six entries in the pool, fewer tips than the five remembered.
            Sheets.Serve(Sheets.Sheet("Tips", new[] { "id", "category", "weight" },
                new[] { "Tips", "TIP_A", "battle", "3" }, new[] { "Tips", "TIP_B", "battle", "3" }));
            try
            {
                PlayerPrefs.DeleteKey("RecentTips");
                // A fixed seed makes the weighted picks repeat on every run.
                Random.InitState(1);
                TipMgr.Init();
                // Six calls exceed the two distinct tips, so a tip must still come back after both
                // were given.
                for (int i = 0; i < 6; i++)
                    Assert.NotNull(TipMgr.GetRandomTip("battle"));
            }
            finally
            {
                // Runs even on failure, so neither setting reaches other tests.
                ResourceMgr.ExternalLoader = null;
                PlayerPrefs.DeleteKey("RecentTips");
            }
        }
    }
}
