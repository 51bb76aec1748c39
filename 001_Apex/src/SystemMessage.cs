/*
 * Sends and handles system requests for Rtm connection info and for the player's world channel.
 * Replies either update RtmMgr or set the local player's world channel.
 */
using UnityEngine;
using net.velmevel.proto;




public class SystemMessage 
{
    public static void SendRtmInfoReq()
    {
        ONetworkClient.Instance.RequestServer(MessageId.MSG_RTM_INFO_REQ, null);
    }

	public static void SendChangeWorldChannelReq(int channel)
	{
		MsgChangeWorldChannelReq req = new MsgChangeWorldChannelReq ();
		req.channel = channel;
		MessageBody body = new MessageBody ();
		body.changeWorldChannelReq = req;
		ONetworkClient.Instance.RequestServer (MessageId.MSG_CHANGE_WORLD_CHANNEL_REQ, body);
	}

    public static void HandleRtmInfoRsp(MsgRtmInfoRsp rsp)
    {
        // A retry reply asks RtmMgr for the info again with false. Otherwise the info is applied
        // and Prepare called only when host, project id, project key and auth token are all
        // present; a reply missing any of them is ignored.
        if (rsp.retry)
        {
            RtmMgr.Instance.RequestInfo(false);
            return;
        }
        if (rsp.hostSpecified) {
            if(rsp.projectIdSpecified) {
                if (rsp.projectKeySpecified) {
                    if (rsp.authTokenSpecified) {                        
                        RtmMgr.Instance.RefreshRtmInfo(rsp);
                        RtmMgr.Instance.Prepare();
                    }
                }
            }
        }
    }

	public static void HandleChangeWorldChannelRsp (MsgChangeWorldChannelRsp rsp)
	{
		PlayerMgr.Instance.GetLocalPlayer().worldChannel = rsp.channel;
	}
   
}
