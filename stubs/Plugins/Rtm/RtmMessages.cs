// Stand-ins for the RTM chat client's message types: RTM_MSG_TYPE (what a message is), MsgParam (a
// history request), MsgNum (unread messages of one conversation), MsgContent (one message) and
// MsgResult (a page of history).
using System.Collections.Generic;

namespace Rtm
{
    /// <summary>
    /// The values are the game's chat message types (net.velmevel.proto.RtmMType: player, alliance
    /// and world messages), which history hands back as each message's Mtype.
    /// </summary>
    public enum RTM_MSG_TYPE : byte
    {
        TOOL_MSG = 51,
        GROUP_ALLIANCE = 52,
        GROUP_WORLD = 53,
    }
}

namespace Rtm.Rpc
{
    /// <summary>
    /// The kinds of conversation: with one player, or in a group.
    /// </summary>
    public static class ConversationType
    {
        public const byte P2P = 1;
        public const byte GROUP = 2;
    }

    public class MsgParam
    {
        /// <summary>
        /// The kind of conversation (ConversationType).
        /// </summary>
        public byte Msg_type;
        public int Num;
        /// <summary>
        /// How many of the newest messages to skip; below zero starts at the newest.
        /// </summary>
        public int Offset;
        /// <summary>
        /// The other player of a P2P conversation, or the group.
        /// </summary>
        public long From_xid;
    }

    public class MsgNum
    {
        public byte Msg_type;
        public long From_xid;
        public int Num;
    }

    public class MsgContent
    {
        public byte Mtype;
        public long Uid;
        public string Body;
        public long Mid;
        public int Time;
    }

    public class MsgResult
    {
        public byte Msg_type;
        /// <summary>
        /// Newest first.
        /// </summary>
        public List<MsgContent> Msgs = new List<MsgContent>();
    }
}
