// Stand-in for the RTM chat client's RtmClientProcessor: what the chat server pushes arrives here,
// on the connection's reading thread: messages from a player or a group, and the connection's end.
namespace Rtm
{
    public class RtmClientProcessor
    {
        public virtual void EventConnectionClosed() { }
        public virtual void Bye() { }
        public virtual void KickedOut() { }
        public virtual void RecvNotify(byte mtype, long from, string message, int time) { }
        public virtual void RecvNotifyGroup(byte mtype, long group_id, long from, string message, int time) { }
        public virtual void RecvNotifyBroadcast(long from, byte mtype, string message, int time) { }
        public virtual void RecvMessage(long from, byte mtype, string message, long mid, int time) { }
        public virtual void RecvMessageGroup(long group_id, long from, byte mtype, string message, long mid, int time) { }
        public virtual void RecvMessageBroadcast(long from, byte mtype, string message, long mid, int time) { }
    }
}
