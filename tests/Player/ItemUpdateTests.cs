/*
 * Feeds item updates through ItemMessage.HandleItemUpdate into the local player's inventory and
 * records the GETITEM events they raise. Each update carries the new count, while an event carries
 * only the rise.
 */
using System.Collections.Generic;
using net.velmevel.proto;
using Xunit;

namespace Tests.Player
{
    using Assert = Xunit.Assert;

    public class ItemUpdateTests
    {
        /// <summary>
        /// Records each event's arguments; it is registered for one event type only, so the type is
        /// not kept.
        /// </summary>
        class Gains : IGameEventHandler
        {
            public readonly List<object[]> Events = new List<object[]>();
            public void HandleGameEvent(GameEventType type, params object[] args) { Events.Add(args); }
        }

        [Fact]
        public void An_item_update_sets_the_server_count_and_only_a_rise_counts_as_a_gain()
        {
            Game.Boot();
            global::Player player = PlayerMgr.Instance.GetLocalPlayer();
            player.SetItems(new List<PropertyItem> { new PropertyItem { name = "potion", number = 3 } });
            var gains = new Gains();
            // EventTriggerMgr is shared across tests, so the handler comes off again in finally.
            EventTriggerMgr.Instance.AddTriggerHandler(GameEventType.GAME_EVENT_TYPE_GETITEM, gains);
            try
            {
                ItemMessage.HandleItemUpdate(new MsgItemUpdate { id = "potion", count = 7 });
                ItemMessage.HandleItemUpdate(new MsgItemUpdate { id = "scroll", count = 2 });
                // 7 then 5: the count is set to 5, and a fall raises no event.
                ItemMessage.HandleItemUpdate(new MsgItemUpdate { id = "potion", count = 5 });
                Assert.Equal(5, player.GetItem("potion").number);
                Assert.Equal(2, player.GetItem("scroll").number);

                // A count of 0 removes the item entirely.
                ItemMessage.HandleItemUpdate(new MsgItemUpdate { id = "scroll", count = 0 });
                Assert.Null(player.GetItem("scroll"));

                // The rise of 4 potions and the 2 new scrolls; the fall and the removal are no gain.
                Assert.Equal(new[] { new object[] { "potion", 4 }, new object[] { "scroll", 2 } }, gains.Events);
            }
            finally
            {
                EventTriggerMgr.Instance.RemoveTriggerHandler(GameEventType.GAME_EVENT_TYPE_GETITEM, gains);
            }
        }
    }
}
