using System;
using net.velmevel.proto;

/// <summary>
/// Static senders of dungeon requests and the handler of the dungeon list the server pushes.
/// </summary>
public class DungeonMessage
{
    /// <summary>Raised after each dungeon list from the server is applied.</summary>
    public static event Action onDungeonListUpdate;

    /// <summary>Asks for the progress of these dungeons; none asks for all.</summary>
    public static void SendDungeonQueryReq(params string[] ids)
    {
        MsgDungeonQueryReq req = new MsgDungeonQueryReq();
        req.open.AddRange(ids);
        MessageBody body = new MessageBody();
        body.dungeonQueryReq = req;
        ONetworkClient.Instance.RequestServer(MessageId.MSG_DUNGEON_QUERY_REQ, body);
    }

    public static void SendDungeonResetReq(string id)
    {
        MsgRolResetReq req = new MsgRolResetReq();
        req.id = id;
        MessageBody body = new MessageBody();
        body.rolResetReq = req;
        PreCalcClient.RequestServer(MessageId.MSG_ROL_RESET_REQ, body);
    }

    public static void HandleDungeonNty(MsgDungeonNty nty)
    {
        DungeonMgr.Instance.UpdateDungeons(nty.dungeons);
        if (onDungeonListUpdate != null)
        {
            onDungeonListUpdate();
        }
    }
}
