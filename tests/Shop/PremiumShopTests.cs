/*
 * Runs without a server, on Game.Boot alone. The shop's affordability check and its reward mapping
 * are called directly. The two countdown items are built on bare GameObjects with only the parts
 * the test sets, stepped with Game.StepWhile until the countdown's effect shows, then destroyed.
 */
using net.velmevel.proto;
using UnityEngine;
using Xunit;

namespace Tests.Shop
{
    using Assert = Xunit.Assert;

    public class PremiumShopTests
    {
        [Fact]
        public void A_price_in_gold_is_read_against_the_player_gold_and_a_gold_reward_is_a_named_resource()
        {
            Game.Boot();
            PlayerMgr.Instance.GetLocalPlayer().UpdateResource(ResourceType.ResGoldCurrency, 300);

            // Equal gold affords the price; one more does not.
            Assert.True(PremiumShopMgr.Instance.CanAfford(300, GameThing.GameGoldCurrency));
            Assert.False(PremiumShopMgr.Instance.CanAfford(301, GameThing.GameGoldCurrency));

            var reward = new UIChestItemInfo();
            // The gold GameThing maps to the gold ResourceType, is named by its UI text key, and
            // keeps its count.
            SnapshotUtility.GtToCombatReward(new GameThingInfo { thing = GameThing.GameGoldCurrency, count = 50 }, reward);
            Assert.Equal(ResourceType.ResGoldCurrency, reward.resourceType);
            Assert.Equal("UI_RESOURCE_GOLD", reward.name);
            Assert.Equal(50, reward.count);
        }

        [Fact]
        public void A_package_the_player_cannot_afford_keeps_its_price_button_disabled_when_its_countdown_ends()
        {
            Game.Boot();
            var card = new GameObject("Package").AddComponent<UIStoreItemPackage>();
            card.btnPrice = NGUITools.AddChild(card.gameObject).AddComponent<UIButton>();
            card.timeLeftRoot = NGUITools.AddChild(card.gameObject).transform;
            card.timeLeftValue = NGUITools.AddChild(card.timeLeftRoot.gameObject).AddComponent<UILabel>();
            // 300 gold the player does not have, for a package bought again in one second.
            card.SetInfo(new UIStoreItemPremiumInfo { id = "package", premiumType = GameThing.GameGoldCurrency, price = 300, canAfford = false, leftTime = 1 });

            // Frames step while the countdown root shows; it hides as the second runs out.
            Game.StepWhile(() => card.timeLeftRoot.gameObject.activeSelf);
            Assert.False(card.timeLeftRoot.gameObject.activeSelf);
            // canAfford false keeps the button off even after the countdown ends.
            Assert.False(card.btnPrice.isEnabled);
            Object.Destroy(card.gameObject);
        }

        [Fact]
        public void A_buff_item_given_no_countdown_after_a_countdown_ends_nothing_and_shows_its_next_countdown()
        {
            Game.Boot();
            var panel = new GameObject("Buffs").AddComponent<UICommonBuffPanel>();
            var item = NGUITools.AddChild(panel.gameObject).AddComponent<UICommonBuffItem>();
            item.timeLabel = NGUITools.AddChild(item.gameObject).AddComponent<UILabel>();
            // The same item given a buff ending in a second, then one with no countdown.
            item.SetContent(new UICommonBuffInfo { Id = "buff", leftTime = 1 });
            // leftTime -1 means no countdown; given after the one-second one, the old countdown
            // must leave nothing scheduled on the panel.
            item.SetContent(new UICommonBuffInfo { Id = "buff", leftTime = -1 });

            var clock = System.Diagnostics.Stopwatch.StartNew();
            // Waits 1.5 s, past the first countdown's end, or until the panel schedules
            // HandleBuffInfoUpdate.
            Game.StepWhile(() => clock.Elapsed.TotalSeconds < 1.5 && !panel.IsInvoking("HandleBuffInfoUpdate"));
            Assert.False(panel.IsInvoking("HandleBuffInfoUpdate"));
            item.SetContent(new UICommonBuffInfo { Id = "buff", leftTime = 60 });
            // A later 60 s countdown still shows the time label.
            Assert.True(item.timeLabel.gameObject.activeSelf);
            Object.Destroy(panel.gameObject);
        }
    }
}
