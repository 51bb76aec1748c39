/*
 * Sends rune power-up requests to the server and applies rune updates from the server to the local
 * player.
 */
using net.velmevel.proto;

public class RuneMessage
{
	public static void SendRunePowerUpReq(int id)
	{
		MsgRunePowerUpReq req = new MsgRunePowerUpReq();
		req.id = id;
		
		MessageBody body = new MessageBody(); 
		body.runePowerUpReq = req;
		
		ONetworkClient.Instance.RequestServer(MessageId.MSG_RUNE_POWER_UP_REQ, body);
	}
    /// <summary>
    /// The powered-up rune replaces the stored one, which lets the player announce the power-up.
    /// </summary>
    public static void HandleRunePowerUp(MsgRunePowerUpRsp rsp)
    {
        Player local = PlayerMgr.Instance.GetLocalPlayer();
        local.UpdateRune(rsp.id, rsp.rune);
        local.TriggerPlayerItemChanged(rsp.id.ToString(), Player.ItemEvent.DataUpdated);
    }

    public static void HandleRuneUpdate(MsgRuneUpdate rsp)
    {
        Player local = PlayerMgr.Instance.GetLocalPlayer();

        // An unknown id means a new rune, announced as CountChanged. A known id replaces the
        // stored rune and is announced as DataUpdated. Both events are keyed by the id as text.
        if (local.GetRune(rsp.id) == null)
        {
            local.AddRune(rsp.rune);
            local.TriggerPlayerItemChanged(rsp.id.ToString(),
                Player.ItemEvent.CountChanged);
        }
        else
        {
            local.UpdateRune(rsp.id, rsp.rune);
            local.TriggerPlayerItemChanged(rsp.id.ToString(), 
                Player.ItemEvent.DataUpdated);
        }
    }
}
