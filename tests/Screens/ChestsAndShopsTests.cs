/*
 * Drives two screens through the live UI. The store test sets up its state in order: the UI root,
 * the served store sheet, the configuration, then StoreMgr.Init. It then opens the store inside
 * server.Request and hands the goods list straight to PlayerMessage's handler. The chest test
 * needs no connection: it only checks what UIChestPanel.SetInfo does to its free label.
 */
using net.velmevel.proto;
using UnityEngine;
using Xunit;

namespace Tests.Screens
{
    using Assert = Xunit.Assert;

    public class ChestsAndShopsTests
    {
        [Fact]
        public void An_item_bought_in_the_store_goes_through_its_confirmation_to_the_server_and_shows_sold_out()
        {
            using var server = new Server.Connection();
            Object.Instantiate(Resources.Load<GameObject>("GameUI"));
            // The item store, as its sheet and the configuration give it.
            Sheets.Serve(Sheets.Sheet("StoreInfo", new[] { "Name" }, new[] { "Stores", "ItemStore" }));
            GameCore.Configuration.Load("StoreManualRefreshCost=10");
            StoreMgr.Init();
            // Cleared once StoreMgr.Init has read its sheet. The other screen tests clear it in a
            // finally block for the same reason.
            ResourceMgr.ExternalLoader = null;

            server.Request(() => StoreMgr.Instance.OpenStore("ItemStore"));
            Assert.Equal("Store", GameUI.CurrentScreen);
            // Its goods, as a server lists them: 100 gold for nothing.
            var store = new Store { name = "ItemStore" };
            store.goods.Add(new StoreGoods { goods = new GameThingInfo { thing = GameThing.GameGoldCurrency, count = 100 }, currency = GameThing.GameGoldCurrency });
            // Calling the update handler with ErrorCode.NONE takes the success path, so the store
            // screen fills without a request being sent.
            PlayerMessage.HandleStoreUpdateRsp(new MsgStoreUpdateRsp { store = store }, ErrorCode.NONE);

            UIStoreItem item = Object.FindObjectOfType<GameScreenStore>().itemGrid.GetComponentInChildren<UIStoreItem>();
            // The item's click only opens StoreConfirmation. The buy is sent from the dialog's
            // purchase button, inside server.Request, so its reply is handled before the asserts.
            item.SendMessage("OnClick");
            Assert.Equal("StoreConfirmation", GameUI.GetCurDialogName());
            server.Request(() => Object.FindObjectOfType<GameDialogStoreConfirmation>().buttonPurchase.SendMessage("OnClick"));

            // The server's answer to the buy marks the item sold and is told on the message panel.
            Assert.Null(GameUI.GetCurDialogName());
            Assert.True(item.soldOutRoot.gameObject.activeSelf);
            Assert.True(GameUI.Common.panelMessage.GetComponentInChildren<UIMessageItem>() != null);
        }

        [Fact]
        public void A_chest_panel_without_a_free_time_label_shows_its_free_open()
        {
            Game.Boot();
            var panel = new GameObject("Chest").AddComponent<UIChestPanel>();
            panel.buttonLabelFree = NGUITools.AddChild(panel.gameObject).AddComponent<UILabel>();
            // Hidden first, so the assertion proves SetInfo itself turned the label on.
            NGUITools.SetActive(panel.buttonLabelFree.gameObject, false);
            // A chest free to open since the epoch.
            panel.SetInfo(new UIChestInfo { chestUid = "free", canFree = true, nextFree = 0 });

            Assert.True(panel.buttonLabelFree.gameObject.activeSelf);
            Object.Destroy(panel.gameObject);
        }
    }
}
