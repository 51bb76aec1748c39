/*
 * Builds crusader requests and sends them to the server, and applies the server's crusader
 * notification to CrusaderMgr.
 */
using net.velmevel.proto;

public class CrusaderMessage
{
    public CrusaderMessage() { }

    public static void SendRestartCrusaderReq()
    {
        MsgCrusaderRestartReq re = new MsgCrusaderRestartReq();
        // The request carries the client's current time in milliseconds.
        re.restartTime = OUtility.NowMilliSec;

        MessageBody body = new MessageBody();
        body.crusaderRestartReq = re;

        ONetworkClient.Instance.RequestServer(MessageId.MSG_CRUSADER_RESTART_REQ, body);
    }

    public static void SendOpenChestReq(int round)
    {
        MsgCrusaderChestOpenReq req = new MsgCrusaderChestOpenReq();
        req.round = round;

        MessageBody body = new MessageBody();
        body.crusaderOpenChestReq = req;

        ONetworkClient.Instance.RequestServer(MessageId.MSG_CRUSADER_OPEN_CHEST, body);
    }

    public static void HandleCrusaderNty(MsgCrusaderNty nty)
    {
        // When no wait time is specified, the timeout flag is false and 0 is passed as the time.
        CrusaderMgr.Instance.UpdateState(nty.state, nty.stillNeedWaitTimeSpecified, nty.stillNeedWaitTimeSpecified ? nty.stillNeedWaitTime : 0);
    }
}
