using net.velmevel.proto;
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

            Assert.True(PremiumShopMgr.Instance.CanAfford(300, GameThing.GameGoldCurrency));
            Assert.False(PremiumShopMgr.Instance.CanAfford(301, GameThing.GameGoldCurrency));

            var reward = new UIChestItemInfo();
            SnapshotUtility.GtToCombatReward(new GameThingInfo { thing = GameThing.GameGoldCurrency, count = 50 }, reward);
            Assert.Equal(ResourceType.ResGoldCurrency, reward.resourceType);
            Assert.Equal("UI_RESOURCE_GOLD", reward.name);
            Assert.Equal(50, reward.count);
        }
    }
}
