using Xunit;

namespace Tests.Items
{
    using Assert = Xunit.Assert;

    public class LootTests
    {
        // The drop odds a dungeon's loot tips show: a drop naming a table defined on an earlier row
        // weighs by its own row.
        [Fact]
        public void A_drop_naming_an_earlier_table_counts_its_own_row_s_weight()
        {
            Game.Boot();
            try
            {
                Sheets.Serve(Sheets.Sheet("xlsx/LootTable", new[] { "name", "loot_drop", "count", "weight" },
                    new[] { "Loot", "gem_loot", "rune_a", "1", "1" },
                    new[] { "Loot", "stage_loot", "gem_loot", "1", "3" },
                    new[] { "Loot", "stage_loot", "rune_b", "1", "1" }));
                LootMgr.Init();
                Assert.Equal(2500, LootMgr.Instance.GetLootDropRatio("stage_loot", "rune_b"));
            }
            finally
            {
                ResourceMgr.ExternalLoader = null;
            }
        }
    }
}
