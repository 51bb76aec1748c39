/*
 * Checks the EvnoRia serializer against hand-made protobuf bytes: a request written as the network
 * client writes it and read back inside a MsgSet, an enum value with no wire number refused on
 * write, and an unknown field kept through a read and a write. None of it needs Game.Boot.
 */
using System.IO;
using net.velmevel.proto;
using Xunit;

namespace Tests.Messages
{
    using Assert = Xunit.Assert; // the game has an Assert class of its own

    public class MessageRoundTripTests
    {
        [Fact]
        public void A_request_written_as_the_network_client_writes_it_reads_back_in_a_message_set()
        {
            // As ONetworkClient.SendRequest builds it: header values set, body holding the request.
            var req = new MsgProto();
            var header = new MessageHeader();
            header.id = MessageId.MSG_CAMPAIGN_RAID_REQ;
            header.userid = "u1";
            header.sessionid = "s1";
            header.messageIndex = 5;
            req.header = header;
            req.body = new MessageBody { campaignRaidReq = new MsgCampaignRaidReq { raidCount = 3, raidCampaign = "c_1_2" } };
            var reqData = new MemoryStream();
            new EvnoRia().Serialize(reqData, req);
            byte[] proto = reqData.ToArray();

            // A response set holding that message as field 1 and messageIndex 7 as field 2.
            var set = new MemoryStream();
            // 0x0A is the protobuf key for field 1, length-delimited: (1 << 3) | 2.
            set.WriteByte(0x0A);
            // One length byte is a valid varint only while the written request is under 128 bytes.
            set.WriteByte((byte)proto.Length);
            set.Write(proto, 0, proto.Length);
            // 0x10 is the key for field 2 as a varint: (2 << 3) | 0.
            set.WriteByte(0x10);
            set.WriteByte(7);
            var respData = new MemoryStream(set.ToArray());
            MsgSet resp = new EvnoRia().Deserialize(respData, null, typeof(MsgSet)) as MsgSet;

            Assert.Equal(7, resp.messageIndex);
            Assert.Single(resp.messages);
            MessageHeader h = resp.messages[0].header;
            Assert.Equal(MessageId.MSG_CAMPAIGN_RAID_REQ, h.id);
            Assert.Equal("u1", h.userid);
            Assert.Equal("s1", h.sessionid);
            Assert.Equal(5, h.messageIndex);
            // err is never set on write, so it reads back unspecified.
            Assert.False(h.errSpecified);
            Assert.Equal(3, resp.messages[0].body.campaignRaidReq.raidCount);
            Assert.Equal("c_1_2", resp.messages[0].body.campaignRaidReq.raidCampaign);
        }

        [Fact]
        public void An_enum_value_with_no_wire_number_is_refused_on_write()
        {
            var req = new MsgProto { header = new MessageHeader { id = (MessageId)99999 } };
            // ThrowsAny also passes for a subclass of ProtoException.
            Assert.ThrowsAny<ProtoBuf.ProtoException>(() => new EvnoRia().Serialize(new MemoryStream(), req));
        }

        [Fact]
        public void A_field_this_client_does_not_know_is_kept_through_a_read_and_a_write()
        {
            // MsgCombineItemReq: field 1 "ab", then field 9 (varint 300) that the class does not declare.
            byte[] wire = { 0x0A, 0x02, 0x61, 0x62, 0x48, 0xAC, 0x02 };
            var msg = (MsgCombineItemReq)new EvnoRia().Deserialize(new MemoryStream(wire), null, typeof(MsgCombineItemReq));
            Assert.Equal("ab", msg.combine);
            var again = new MemoryStream();
            new EvnoRia().Serialize(again, msg);
            // Byte-for-byte equal: the unknown field is written back after field 1, unchanged.
            Assert.Equal(wire, again.ToArray());
        }
    }
}
