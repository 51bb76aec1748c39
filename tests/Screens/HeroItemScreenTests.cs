/*
 * Exercises the hero council, the hero screen's rune panel, rune swapping and the item screen
 * against a live UI root and, in most tests, a server connection. The local player from PlayerMgr
 * is shared between tests, so each test first clears the heroes, runes or items it depends on. The
 * finally blocks reset ResourceMgr.ExternalLoader, and some clear heroes again, so served sheets
 * and added heroes don't leak into later tests. Clicks are sent with SendMessage("OnClick"). Any
 * click that sends a request is wrapped in server.Request, so the reply is handled before the
 * asserts. Screens that fill or bind late are first advanced with Host.Step or server.StepUntil.
 */
using System.Collections.Generic;
using System.Linq;
using net.velmevel.proto;
using UnityEngine;
using Xunit;

namespace Tests.Screens
{
    using Assert = Xunit.Assert;

    public class HeroItemScreenTests
    {
        [Fact]
        public void A_hero_summoned_from_the_council_reaches_the_server_and_is_announced()
        {
            using var server = new Server.Connection();
            Object.Instantiate(Resources.Load<GameObject>("GameUI"));
            try
            {
                // The shipped hero sheets; the player owns the knight alone (other tests leave heroes, the
                // bandit among them, on the local player) and has the stones the bandit needs.
                Sheets.ServeHeroes();
                // global:: names the top-level Player type from inside the Tests.Screens
                // namespace.
                global::Player player = PlayerMgr.Instance.GetLocalPlayer();
                player.HeroMgr.ClearAllHeros();
                player.SetRunes(null); // no loose rune (an earlier test may have left one)
                player.HeroMgr.AddHero(new Hero(new MemHero { id = "knight", level = 1, colorRank = 1, star = 1, state = HeroState.HERO_STATE_READY }), false);
                player.SetItems(new List<PropertyItem> { new PropertyItem { name = "stone_bandit", number = 10 } });

                ContextUI.SwicthScreenWithDefaultSnapshot("HeroCouncil", false, 0);
                Assert.Equal("HeroCouncil", GameUI.CurrentScreen);
                var council = Object.FindObjectOfType<GameScreenHeroCouncil>();
                // The list fills a frame later.
                server.StepUntil(() => council.gridItems.transform.Find("council_item_bandit") != null);
                // Both the owned knight and the summonable bandit must have an entry; the name is
                // the item's child name in the grid.
                Assert.NotNull(council.gridItems.transform.Find("council_item_knight"));
                var bandit = council.gridItems.transform.Find("council_item_bandit").GetComponent<UIHeroCouncilListItem>();

                server.Request(() =>
                {
                    bandit.buttonSummon.SendMessage("OnClick");
                    // Checked right after the click, inside the action, to show that the summon
                    // button itself sent MSG_HERO_SUMMON_REQ.
                    Assert.True(server.Client.Monitor.HasRequest(MessageId.MSG_HERO_SUMMON_REQ));
                });
                // Zero shows the connection has nothing left counted as pending once the summon
                // reply is handled.
                Assert.Equal(0, Server.Connection.PreCalcPending);
                // The test added only the knight, so a READY bandit on the player can only come
                // from the summon reply's handling.
                Assert.Equal(HeroState.HERO_STATE_READY, player.HeroMgr.GetHero("bandit").info.state);
                Assert.Equal("HeroSummoned", GameUI.GetCurDialogName());
                // Closing the announcement must leave no dialog open.
                Object.FindObjectOfType<GameDialogHeroSummoned>().buttonClose.SendMessage("OnClick");
                Assert.Null(GameUI.GetCurDialogName());
            }
            finally
            {
                ResourceMgr.ExternalLoader = null;
            }
        }

        [Fact]
        public void The_council_refilled_when_a_new_hero_comes_lists_each_hero_once()
        {
            using var server = new Server.Connection();
            Object.Instantiate(Resources.Load<GameObject>("GameUI"));
            global::Player player = PlayerMgr.Instance.GetLocalPlayer();
            try
            {
                Sheets.ServeHeroes();
                player.HeroMgr.ClearAllHeros();
                player.HeroMgr.AddHero(new Hero(new MemHero { id = "knight", level = 1, colorRank = 1, star = 1, state = HeroState.HERO_STATE_READY }), false);
                ContextUI.SwicthScreenWithDefaultSnapshot("HeroCouncil", false, 0);
                Transform grid = Object.FindObjectOfType<GameScreenHeroCouncil>().gridItems.transform;
                server.StepUntil(() => grid.Find("council_item_knight") != null);

                // A new hero refills the list at once, and again a second later, after its announcement.
                player.HeroMgr.AddHero(new Hero(new MemHero { id = "bandit", level = 1, colorRank = 1, star = 1, state = HeroState.HERO_STATE_READY }));
                // 75 steps of 0.02 s make 1.5 s, past the second refill about a second later, so
                // both refills have run before the grid is read.
                for (int i = 0; i < 75; i++)
                    Host.Step(0.02f);
                var names = new List<string>();
                // Transform.GetChild walks every child, active or not, so a stale duplicate that
                // was only hidden would still be counted.
                for (int i = 0; i < grid.childCount; i++)
                    names.Add(grid.GetChild(i).name);
                // Assert.Single with a value fails whether the name is missing or appears twice,
                // so a refill that appended without clearing the grid fails here.
                Assert.Single(names, "council_item_knight");
                Assert.Single(names, "council_item_bandit");
            }
            finally
            {
                // The bandit added in the test is removed here as well, so the shared player
                // leaves with no heroes.
                player.HeroMgr.ClearAllHeros();
                ResourceMgr.ExternalLoader = null;
            }
        }

        [Fact]
        public void A_worn_rune_upgraded_from_the_hero_screens_rune_panel_reaches_its_request_through_RuneUpgrade()
        {
            using var server = new Server.Connection();
            Object.Instantiate(Resources.Load<GameObject>("GameUI"));
            global::Player player = PlayerMgr.Instance.GetLocalPlayer();
            try
            {
                // The shipped hero sheets, with the knight's first ability in its second slot (the screen
                // lists the slots past the first, which the shipped data leaves empty), and the abilities
                // as the start loads them; then a rune set and a one-star rune's top rank, 3 (no rune
                // sheet ships). The knight wears a rank 1 rune of the set.
                Sheets.ServeHeroes();
                HeroMgr.GetDef("knight").ability[1] = "BasicMelee";
                AbilityData.Init();
                Sheets.Serve(Sheets.Sheet("rune_set_def", new[] { "set", "serial" }, new[] { "Sets", "fire", "1" }),
                             Sheets.Sheet("rune_remove_cost", new[] { "serial_no", "cost" }, new[] { "Stars", "1", "3" }));
                RuneMgr.Init();
                player.HeroMgr.ClearAllHeros();
                player.SetRunes(null); // no loose rune (an earlier test may have left one)
                // Rune 7 is the one the upgrade dialog must carry. It sits in the left slot with
                // one star, which matches the rune_remove_cost row served above.
                player.HeroMgr.AddHero(new Hero(new MemHero { id = "knight", level = 1, colorRank = 1, star = 1, state = HeroState.HERO_STATE_READY, abilityLevels = { 1, 1 },
                    runes = { new Rune { id = 7, setSerial = 1, slot = RuneSlot.RUNE_SLOT_LEFT, colorRank = 1, star = 1 } } }), false);

                ContextUI.SwicthScreenWithDefaultSnapshot("Hero", false, 0);
                var screen = Object.FindObjectOfType<GameScreenHero>();
                Host.Step(0.02f); // the tabs take clicks from their first frame
                // Clicks the third tab's off state to select it; the panel read next is the
                // screen's runesPanel.
                screen.tabMgr.tabs[2].off.SendMessage("OnClick");
                UIHeroRunesPanel runes = screen.runesPanel;
                // The first slot item holds the worn rune. Its own info panel is the one that
                // offers the upgrade button.
                runes.slotItems[0].button.SendMessage("OnClick");
                runes.OwnInfoPanel.btnUpgrade.SendMessage("OnClick");
                Assert.Equal("RuneUpgrade", GameUI.GetCurDialogName());
                var dialog = Object.FindObjectOfType<UIRuneUpgradeConfirmPanel>();
                // The dialog carries the worn rune's id as a string: 7, from the MemHero above.
                Assert.Equal("7", dialog.itemInfo.id);

                server.Request(() =>
                {
                    dialog.btnUpgrade.SendMessage("OnClick");
                    // As with the summon, this proves the dialog's upgrade button sent
                    // MSG_RUNE_POWER_UP_REQ.
                    Assert.True(server.Client.Monitor.HasRequest(MessageId.MSG_RUNE_POWER_UP_REQ));
                });
                // Closing the upgrade dialog must leave no dialog open.
                dialog.btnClose.SendMessage("OnClick");
                Assert.Null(GameUI.GetCurDialogName());
            }
            finally
            {
                player.HeroMgr.ClearAllHeros();
                ResourceMgr.ExternalLoader = null;
            }
        }

        [Fact]
        public void A_rune_worn_in_place_of_another_after_the_prompt_returns_the_other_to_the_inventory()
        {
            using var server = new Server.Connection();
            Object.Instantiate(Resources.Load<GameObject>("GameUI"));
            global::Player player = PlayerMgr.Instance.GetLocalPlayer();
            try
            {
                // The knight wears rune 7 in the left slot; rune 8, for the same slot, is loose.
                Sheets.ServeHeroes();
                Sheets.Serve(Sheets.Sheet("rune_set_def", new[] { "set", "serial" }, new[] { "Sets", "fire", "1" }));
                RuneMgr.Init();
                player.HeroMgr.ClearAllHeros();
                player.SetRunes(new List<Rune> { new Rune { id = 8, setSerial = 1, slot = RuneSlot.RUNE_SLOT_LEFT } });
                player.HeroMgr.AddHero(new Hero(new MemHero { id = "knight", level = 1, colorRank = 1, star = 1, state = HeroState.HERO_STATE_READY,
                    runes = { new Rune { id = 7, setSerial = 1, slot = RuneSlot.RUNE_SLOT_LEFT } } }), false);
                // The snapshot is built straight from the player, with no screen. GetAllHeroInfo
                // must run before the RuneSnapshot is made, which the next comment's "the knight
                // shown" reflects.
                var hero = new PlayerSnapshot(player, false);
                hero.GetAllHeroInfo(); // the knight shown
                var runes = new RuneSnapshot(player, hero);

                // The left slot is already taken by rune 7, so EquipRune does not equip. It
                // returns false and opens the Prompt dialog instead.
                Assert.False(runes.EquipRune((int)RuneSlot.RUNE_SLOT_LEFT, "8"));
                Assert.Equal("Prompt", GameUI.GetCurDialogName());
                Host.Step(0.02f); // the prompt binds its buttons as it starts
                // Confirming the prompt is what sends the swap. The asserts after it read the
                // state left by the reply.
                server.Request(() => Object.FindObjectOfType<GameDialogPrompt>().buttonConfirm.SendMessage("OnClick"));

                // After the swap the knight wears exactly one rune, 8. Rune 8 has left the loose
                // runes and rune 7 has joined them.
                Assert.Equal(8, player.HeroMgr.GetHero("knight").info.runes.Single().id);
                Assert.Null(player.GetRune(8));
                Assert.NotNull(player.GetRune(7));
            }
            finally
            {
                player.HeroMgr.ClearAllHeros();
                ResourceMgr.ExternalLoader = null;
            }
        }

        [Fact]
        public void An_item_sold_from_the_item_screen_goes_through_its_confirmation_to_the_server()
        {
            using var server = new Server.Connection();
            Object.Instantiate(Resources.Load<GameObject>("GameUI"));
            try
            {
                // A supply worth 20 gold, two of them owned.
                Sheets.Serve(Sheets.Sheet("Item.csv", new[] { "ID", "categoryUI", "value" }, new[] { "Items", "potion", "Supplies", "20" }));
                ItemMgr.Init();
                global::Player player = PlayerMgr.Instance.GetLocalPlayer();
                player.SetItems(new List<PropertyItem> { new PropertyItem { name = "potion", number = 2 } });
                player.SetRunes(new List<Rune>()); // other tests leave runes of no set, which the rune list can't show

                // Opened from the city, as the hero council's inventory button opens it.
                server.Request(() => ClientContext.Instance.SwitchTo(ContextNodeType.Manor));
                // Pushes ItemManage over the city, with the shared ItemsSnapshot passed under the
                // "Snapshot" key.
                ClientContext.Instance.SwitchIn(ContextNodeType.ItemManage, "Snapshot", ItemsSnapshot.Instance);
                Assert.Equal("ItemManage", GameUI.CurrentScreen);
                var screen = Object.FindObjectOfType<GameScreenInventory>();
                // The first item is selected a frame later.
                server.StepUntil(() => screen.infoPanel.gameObject.activeSelf);
                // The sell button is found by its child name under the info panel, which only
                // appears once an item is selected.
                screen.infoPanel.transform.Find("Sell").SendMessage("OnClick");
                server.Request(() =>
                {
                    screen.sellItemConfirm.btnConfirm.SendMessage("OnClick");
                    Assert.True(server.Client.Monitor.HasRequest(MessageId.MSG_ITEM_SELL_REQ));
                });
                Assert.Equal(0, Server.Connection.PreCalcPending);
                // The sell confirmation hides itself once the sale reply is handled.
                Assert.False(screen.sellItemConfirm.gameObject.activeSelf);
            }
            finally
            {
                ResourceMgr.ExternalLoader = null;
            }
        }

        [Fact]
        public void An_item_changed_once_the_item_screen_is_left_keeps_the_item_links_way_back()
        {
            // No connection is opened: nothing in this test sends a request.
            Object.Instantiate(Resources.Load<GameObject>("GameUI"));
            try
            {
                Sheets.Serve(Sheets.Sheet("Item.csv", new[] { "ID", "categoryUI", "value" }, new[] { "Items", "potion", "Supplies", "20" }));
                ItemMgr.Init();
                global::Player player = PlayerMgr.Instance.GetLocalPlayer();
                player.SetItems(new List<PropertyItem> { new PropertyItem { name = "potion", number = 2 } });
                player.SetRunes(new List<Rune>());
                // Enters the item screen, then leaves it for the city, so the item screen is no
                // longer current when the item changes.
                GameUI.SwitchScreen("ItemManage", false, ItemsSnapshot.Instance);
                GameUI.SwitchScreen("Manor", false, ManorMgr.Instance);

                // The hero screen's item link taken, then a potion won on the way.
                PlayerSnapshot.states.Add("BackItemLink");
                // Adds one potion, taking the count from 2 to 3. The assertion checks that this
                // change leaves BackItemLink in the static states.
                player.ModItem("potion", 1);
                Assert.Contains("BackItemLink", PlayerSnapshot.states);
            }
            finally
            {
                // states is static, so it is emptied for the tests that follow.
                PlayerSnapshot.states.Clear();
                ResourceMgr.ExternalLoader = null;
            }
        }
    }
}
