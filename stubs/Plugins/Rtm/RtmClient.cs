// Stand-in for the RTM chat client's request side (TRtmClient.client): each request goes to the
// chat server as a frame with a sequence number, and the server's answer with that number is handed
// to the request's RtmClientCallback by the connection's reading thread.
using System;
using System.Collections.Generic;
using Rtm.Connection;
using Thrift.Transport;

namespace Rtm.Rpc
{
    public class RtmClient
    {
        private readonly TSocketClient m_socket;
        private readonly Dictionary<long, Pending> m_pending = new Dictionary<long, Pending>();
        private long m_lastSeq;

        private sealed class Pending
        {
            public Action<Dictionary<string, object>> onAnswer;
            public Action<RtmClientException> onError;
        }

        internal RtmClient(TSocketClient socket)
        {
            m_socket = socket;
        }

        public void Auth(int projectId, long uid, string token, RtmClientCallback callback)
        {
            Request(new Dictionary<string, object> { { "op", "auth" }, { "pid", projectId }, { "uid", uid }, { "token", token } },
                a => callback.AuthCallback(a.ContainsKey("ok") && a["ok"] is bool && (bool)a["ok"]), callback.AuthException);
        }

        public void Send(long to, byte mtype, string message, RtmClientCallback callback)
        {
            Request(new Dictionary<string, object> { { "op", "send" }, { "to", to }, { "mtype", mtype }, { "body", message } },
                a => callback.SendCallback((int)GetLong(a, "time")), callback.SendException);
        }

        public void SendGroup(long groupId, byte mtype, string message, RtmClientCallback callback)
        {
            Request(new Dictionary<string, object> { { "op", "sendgroup" }, { "gid", groupId }, { "mtype", mtype }, { "body", message } },
                a => callback.SendGroupCallback((int)GetLong(a, "time")), callback.SendGroupException);
        }

        public void GetGroupOnlineUsers(long groupId, RtmClientCallback callback)
        {
            Request(new Dictionary<string, object> { { "op", "groupusers" }, { "gid", groupId } },
                a =>
                {
                    var users = new List<long>();
                    foreach (object uid in GetList(a, "users"))
                        users.Add(Convert.ToInt64(uid));
                    callback.GetGroupOnlineUsersCallback(users);
                }, callback.GetGroupOnlineUsersException);
        }

        public void GroupCreateJoin(long groupId, RtmClientCallback callback)
        {
            Request(new Dictionary<string, object> { { "op", "join" }, { "gid", groupId } },
                a => callback.CreateJoinGroupCallback(GetLong(a, "gid")), callback.CreateJoinGroupException);
        }

        public void GroupLeave(long groupId, List<long> uids, RtmClientCallback callback)
        {
            Request(new Dictionary<string, object> { { "op", "leave" }, { "gid", groupId }, { "uids", uids } },
                a => callback.GroupChangeCallback(), callback.GroupChangeException);
        }

        public void CheckUnread(RtmClientCallback callback)
        {
            Request(new Dictionary<string, object> { { "op", "unread" } },
                a =>
                {
                    var result = new List<MsgNum>();
                    foreach (object item in GetList(a, "unread"))
                    {
                        var entry = (Dictionary<string, object>)item;
                        result.Add(new MsgNum { Msg_type = (byte)GetLong(entry, "type"), From_xid = GetLong(entry, "xid"), Num = (int)GetLong(entry, "num") });
                    }
                    callback.CheckUnreadCallback(result);
                }, callback.CheckUnreadException);
        }

        public void HistoryMsg(MsgParam param, RtmClientCallback callback)
        {
            Request(new Dictionary<string, object> { { "op", "history" }, { "type", param.Msg_type }, { "xid", param.From_xid }, { "num", param.Num }, { "offset", param.Offset } },
                a =>
                {
                    var result = new MsgResult { Msg_type = param.Msg_type };
                    foreach (object item in GetList(a, "msgs"))
                    {
                        var m = (Dictionary<string, object>)item;
                        result.Msgs.Add(new MsgContent
                        {
                            Mtype = (byte)GetLong(m, "mtype"),
                            Uid = GetLong(m, "from"),
                            Body = m.ContainsKey("body") ? m["body"] as string : null,
                            Mid = GetLong(m, "mid"),
                            Time = (int)GetLong(m, "time"),
                        });
                    }
                    callback.HistoryMsgCallback(result);
                }, callback.HistoryMsgException);
        }

        private void Request(Dictionary<string, object> request, Action<Dictionary<string, object>> onAnswer, Action<RtmClientException> onError)
        {
            long seq;
            lock (m_pending)
            {
                seq = ++m_lastSeq;
                m_pending[seq] = new Pending { onAnswer = onAnswer, onError = onError };
            }
            request["seq"] = seq;
            try
            {
                m_socket.WriteFrame(request);
            }
            catch (TTransportException e)
            {
                if (Take(seq) != null)
                    onError(new RtmClientException(e.Message));
            }
        }

        internal void Answer(Dictionary<string, object> answer)
        {
            Pending pending = Take(GetLong(answer, "seq"));
            if (pending == null)
                return;
            object error;
            if (answer.TryGetValue("error", out error))
                pending.onError(new RtmClientException(error as string));
            else
                pending.onAnswer(answer);
        }

        /// <summary>
        /// Fails every request still waiting, once the connection has ended.
        /// </summary>
        internal void FailAll(string reason)
        {
            List<Pending> all;
            lock (m_pending)
            {
                all = new List<Pending>(m_pending.Values);
                m_pending.Clear();
            }
            foreach (Pending pending in all)
                pending.onError(new RtmClientException(reason));
        }

        private Pending Take(long seq)
        {
            lock (m_pending)
            {
                Pending pending;
                if (m_pending.TryGetValue(seq, out pending))
                    m_pending.Remove(seq);
                return pending;
            }
        }

        internal static long GetLong(Dictionary<string, object> message, string key)
        {
            object value;
            return message.TryGetValue(key, out value) && value != null ? Convert.ToInt64(value) : 0;
        }

        private static List<object> GetList(Dictionary<string, object> message, string key)
        {
            object value;
            return message.TryGetValue(key, out value) && value is List<object> ? (List<object>)value : new List<object>();
        }
    }
}
