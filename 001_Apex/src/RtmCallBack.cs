using System;
using System.Collections.Generic;
using UnityEngine;
using static GameCore;
using Rtm.Rpc;
using net.velmevel.proto;
using Rtm.Connection;

    public class RtmCallBack : RtmClientCallback
    {
        /// <summary>
        /// Captured when the callback is created. Every trace measures from this moment.
        /// </summary>
        private DateTime enterTime = DateTime.Now;
        private void TraceService(string serviceName, bool f)
        {
            RtmMgr.TraceService(serviceName, enterTime, f);
        }

        public override void AuthCallback(bool result)
        {
            TraceService("AuthCallback", result);
            if (result)
            {
                Debug.Log("Rtm connection auth success!");
                RtmMgr.Instance.Work();
            }
            else
            {
                Debug.Log("Rtm connection auth failed, did not last " + 5 + "!");
                RtmMgr.Instance.Disconnected();
            }
        }

        public override void AuthException(RtmClientException e)
        {
            TraceService("AuthException", false);
            Debug.LogError("Rtm Auth connection exeption:" + e.ToString() + ", will try reconnect in " + 5 + "!");
            RtmMgr.Instance.Disconnected();
        }

        public override void SendCallback(int result)
        {
            TraceService("SendCallback", true);
            Debug.Log("send callback:" + result);
        }

        public override void SendException(RtmClientException e)
        {
            TraceService("SendCallback", false);
            Debug.LogError("send exception:" + e.ToString());
        }

        public override void SendGroupCallback(int result)
        {
            TraceService("SendGroupCallback", true);
            Debug.Log("send group callback:" + result);
        }

        public override void SendGroupException(RtmClientException e)
        {
            TraceService("SendGroupCallback", false);
            Debug.LogError("send group exception:" + e.ToString());
        }

        public override void PingCallback()
        {
        }

        public override void PingException(RtmClientException e)
        {
            Debug.LogError("ping exception:" + e.ToString());
        }

        public override void GroupChangeCallback()
        {
            TraceService("GroupChangeCallback", true);
            Debug.Log("group change callback");
        }

        public override void GroupChangeException(RtmClientException e)
        {
            TraceService("GroupChangeCallback", false);
            Debug.LogError("group change exception:" + e.ToString());
        }

        public override void CreateJoinGroupCallback(long result)
        {
            TraceService("CreateJoinGroupCallback", true);
            Debug.Log("create join group callback :" + result);
            RtmMgr.Instance.CheckUnread(RtmMgr.Instance.Uid);
            // The channel is recorded only when the id maps to a valid world channel.
            int worldChannel = RtmMgr.GetWorldChannel(result);
            if (RtmMgr.IsChannelValid(worldChannel))
            {
                RtmMgr.Instance.changedChannel = worldChannel;
            }
        }

        public override void CreateJoinGroupException(RtmClientException e)
        {
            TraceService("CreateJoinGroupCallback", true);
            Debug.LogError("create join group exception:" + e.ToString());
        }

        public override void GetGroupOnlineUsersCallback(List<long> result)
        {
            TraceService("GetGroupOnlineUsersCallback", true);
            Debug.Log("GetGroupOnlineUsersCallback :" + result.Count);
            // Joins the channel being tried if it has room, otherwise moves on to the next one.
            if (result.Count < RtmMgr.GetChannelMaxNumber())
            {
                RtmMgr.Instance.ChangeWorldChannel(RtmMgr.Instance.tryingChannel);
            }
            else
            {
                RtmMgr.Instance.TryNextWorldChannel();
            }
        }

        public override void GetGroupOnlineUsersException(RtmClientException e)
        {
            TraceService("GetGroupOnlineUsersCallback", false);
            Debug.LogError("GetGroupOnlineUsersCallback Exception:" + e.ToString());
        }

        public override void CheckUnreadCallback(List<MsgNum> result)
        {
            TraceService("CheckUnreadCallback", true);
            Debug.Log("CheckUnreadCallback count:" + result.Count.ToString() + " result:");
            for (int i = 0; i < result.Count; i++)
            {
                int count = result[i].Num;
                // Type 1 messages are never capped. Other types are capped by RtmUnreadMsgMax, and
                // with its default of 0 they are skipped.
                if (result[i].Msg_type != 1)
                {
                    count = Mathf.Min(count, Configuration.GetInt("RtmUnreadMsgMax", 0));
                }
                if (count <= 0)
                {
                    continue;
                }

                RtmMgr.Instance.HistoryMsg(result[i].Msg_type, count, result[i].From_xid);
            }
        }

        public override void CheckUnreadException(RtmClientException e)
        {
            TraceService("CheckUnreadCallback", false);
            Debug.LogError("CheckUnreadException" + e.ToString());
        }

        public override void HistoryMsgCallback(MsgResult result)
        {
            TraceService("HistoryMsgCallback", true);
            Debug.Log("HistoryMsgCallback count:" + result.Msgs.Count.ToString() + " result:" + result.Msg_type.ToString());
            // Walks the list from last to first, so AddMessages receives the entries in reverse
            // list order.
            for (int i = result.Msgs.Count - 1; i >= 0; i--)
            {
                MsgContent msg = result.Msgs[i];
                Debug.Log("msg:" + msg.Body);
                bool f = true;
                RtmMgr.MessageSource source = RtmMgr.MessageSource.World;
                switch ((RtmMType)msg.Mtype)
                {
                    case RtmMType.RMTYPE_P2P_MSG:
                        source = RtmMgr.MessageSource.Player;
                        break;
                    case RtmMType.RMTYPE_ALLIANCE_MSG:
                        source = RtmMgr.MessageSource.Alliance;
                        break;
                    case RtmMType.RMTYPE_WORLD_MSG:
                        source = RtmMgr.MessageSource.World;
                        break;
                    // Message types other than player, alliance or world are dropped.
                    default:
                        f = false;
                        break;
                }
                if (f)
                {
                    RtmMgr.Instance.AddMessages(source, msg.Uid, msg.Body);
                }
            }
        }

        public override void HistoryMsgException(RtmClientException e)
        {
            TraceService("HistoryMsgCallback", false);
            Debug.LogError("HistoryMsgCallback" + e.ToString());
        }
    }
