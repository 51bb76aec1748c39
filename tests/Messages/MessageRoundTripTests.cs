using System.IO;
using net.velmevel.proto;
using Xunit;

namespace Tests.Messages
{
    public class MessageRoundTripTests
    {
        [Fact]
        public void A_request_written_reads_back_with_its_fields()
        {
            var req = new MsgPlayerSetNameReq { name = "Knight" };
            var stream = new MemoryStream();
            ProtoBuf.Serializer.Serialize(stream, req);
            stream.Position = 0;
            var back = ProtoBuf.Serializer.Deserialize<MsgPlayerSetNameReq>(stream);
            Assert.Equal("Knight", back.name);
        }
    }
}
