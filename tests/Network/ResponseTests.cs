using System.Collections.Generic;
using System.Reflection;
using net.velmevel.proto;
using UnityEngine;
using Xunit;

namespace Tests.Network
{
    using Assert = Xunit.Assert;

    public class ResponseTests
    {
        internal static void Receive(ONetworkClient client, MsgProto msg)
        {
            // The step of the client's request loop that hands each message of a reply on.
            typeof(ONetworkClient).GetMethod("HandleResponse", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(client, new object[] { msg });
        }

        static MsgProto ItemUpdate(int count)
        {
            return new MsgProto
            {
                header = new MessageHeader { id = MessageId.MSG_ITEM_UPDATE },
                body = new MessageBody { itemUpdate = new MsgItemUpdate { id = "potion", count = count } },
            };
        }

        [Fact]
        public void A_reply_carrying_an_error_code_is_not_handed_to_its_handler()
        {
            Game.Boot();
            ONetworkClient client = new GameObject("ONetworkClient").AddComponent<ONetworkClient>();
            global::Player player = PlayerMgr.Instance.GetLocalPlayer();
            player.SetItems(new List<PropertyItem> { new PropertyItem { name = "potion", number = 3 } });

            MsgProto failed = ItemUpdate(9);
            failed.header.err = ErrorCode.SYSTEM;
            Receive(client, failed);
            Assert.Equal(3, player.GetItem("potion").number);

            Receive(client, ItemUpdate(9));
            Assert.Equal(9, player.GetItem("potion").number);
            // Left, the client would carry a later test's requests to no server and open the Connecting
            // dialog on a later test's UI.
            Object.DestroyImmediate(client.gameObject);
        }
    }
}
