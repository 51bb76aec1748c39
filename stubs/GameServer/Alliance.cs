// Stand-in for the game's server: the alliance part (placeholder until the alliance requests are answered).
using net.velmevel.proto;

namespace GameServer
{
    public sealed class AllianceState
    {
        public bool Answer(MsgProto req, MessageBody body, PlayerState player) { return false; }
        public void Fill(MsgPlayerDataRsp rsp) { }
    }
}
