using UnityEngine;
using Xunit;

namespace Tests.Data
{
    using Assert = Xunit.Assert;

    public class SpreadsheetTests
    {
        [Fact]
        public void The_shipped_binary_hero_stats_sheet_reads_by_heading_and_falls_back_to_defaults()
        {
            Game.Boot();
            // ResourceMgr's own hook for a loader that serves assets from outside the bundles.
            ResourceMgr.ExternalLoader = (string bundle, string name, System.Type type, out Object res) =>
            {
                res = Resources.Load(name, type);
                return res != null;
            };
            try
            {
                var sheet = new Spreadsheet("HeroStats");

                Assert.Equal(new[] { "Stats" }, sheet.Categories);
                Assert.Equal(2, sheet.GetNumRows("Stats"));
                Assert.Equal("bandit", sheet.GetString("Stats", "char_id", 1));
                Assert.Equal(300, sheet.GetInt("Stats", "HEALTH", 0));
                Assert.Equal(1.5f, sheet.GetFloat("Stats", "CRITICAL_BONUS", 0));
                // A cell that is not an int, a row past the end, a heading or a tab the sheet lacks:
                // the default comes back.
                Assert.Equal(7, sheet.GetInt("Stats", "CRITICAL_BONUS", 0, 7));
                Assert.Equal(-1, sheet.GetInt("Stats", "HEALTH", 2, -1));
                Assert.Equal("none", sheet.GetString("Stats", "ARMOR", 0, "none"));
                Assert.Equal(0, sheet.GetNumRows("Towers"));
                Assert.Equal(-1, sheet.GetInt("Towers", "HEALTH", 0, -1));
            }
            finally
            {
                ResourceMgr.ExternalLoader = null;
            }
        }
    }
}
