using System.Collections.Generic;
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
                global::Player player = PlayerMgr.Instance.GetLocalPlayer();
                player.HeroMgr.ClearAllHeros();
                player.HeroMgr.AddHero(new Hero(new MemHero { id = "knight", level = 1, colorRank = 1, star = 1, state = HeroState.HERO_STATE_READY }), false);
                player.SetItems(new List<PropertyItem> { new PropertyItem { name = "stone_bandit", number = 10 } });

                ContextUI.SwicthScreenWithDefaultSnapshot("HeroCouncil", false, 0);
                Assert.Equal("HeroCouncil", GameUI.CurrentScreen);
                var council = Object.FindObjectOfType<GameScreenHeroCouncil>();
                // The list fills a frame later.
                server.StepUntil(() => council.gridItems.transform.Find("council_item_bandit") != null);
                Assert.NotNull(council.gridItems.transform.Find("council_item_knight"));
                var bandit = council.gridItems.transform.Find("council_item_bandit").GetComponent<UIHeroCouncilListItem>();

                server.Request(() =>
                {
                    bandit.buttonSummon.SendMessage("OnClick");
                    Assert.True(server.Client.Monitor.HasRequest(MessageId.MSG_HERO_SUMMON_REQ));
                });
                Assert.Equal(0, Server.Connection.PreCalcPending);
                Assert.Equal(HeroState.HERO_STATE_READY, player.HeroMgr.GetHero("bandit").info.state);
                Assert.Equal("HeroSummoned", GameUI.GetCurDialogName());
                Object.FindObjectOfType<GameDialogHeroSummoned>().buttonClose.SendMessage("OnClick");
                Assert.Null(GameUI.GetCurDialogName());
            }
            finally
            {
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
                ClientContext.Instance.SwitchIn(ContextNodeType.ItemManage, "Snapshot", ItemsSnapshot.Instance);
                Assert.Equal("ItemManage", GameUI.CurrentScreen);
                var screen = Object.FindObjectOfType<GameScreenInventory>();
                // The first item is selected a frame later.
                server.StepUntil(() => screen.infoPanel.gameObject.activeSelf);
                screen.infoPanel.transform.Find("Sell").SendMessage("OnClick");
                server.Request(() =>
                {
                    screen.sellItemConfirm.btnConfirm.SendMessage("OnClick");
                    Assert.True(server.Client.Monitor.HasRequest(MessageId.MSG_ITEM_SELL_REQ));
                });
                Assert.Equal(0, Server.Connection.PreCalcPending);
                Assert.False(screen.sellItemConfirm.gameObject.activeSelf);
            }
            finally
            {
                ResourceMgr.ExternalLoader = null;
            }
        }
    }
}
