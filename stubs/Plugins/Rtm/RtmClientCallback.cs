// Stand-in for the RTM chat client's RtmClientCallback: the answer to one chat request arrives on
// the matching method, on the connection's reading thread; a request that fails arrives on its
// Exception method.
using System.Collections.Generic;
using Rtm.Connection;

namespace Rtm.Rpc
{
    public class RtmClientCallback
    {
        public virtual void AuthCallback(bool result) { }
        public virtual void AuthException(RtmClientException e) { }
        public virtual void SendCallback(int result) { }
        public virtual void SendException(RtmClientException e) { }
        public virtual void SendGroupCallback(int result) { }
        public virtual void SendGroupException(RtmClientException e) { }
        public virtual void PingCallback() { }
        public virtual void PingException(RtmClientException e) { }
        public virtual void GroupChangeCallback() { }
        public virtual void GroupChangeException(RtmClientException e) { }
        public virtual void CreateJoinGroupCallback(long result) { }
        public virtual void CreateJoinGroupException(RtmClientException e) { }
        public virtual void GetGroupOnlineUsersCallback(List<long> result) { }
        public virtual void GetGroupOnlineUsersException(RtmClientException e) { }
        public virtual void CheckUnreadCallback(List<MsgNum> result) { }
        public virtual void CheckUnreadException(RtmClientException e) { }
        public virtual void HistoryMsgCallback(MsgResult result) { }
        public virtual void HistoryMsgException(RtmClientException e) { }
    }
}
