/*
 * Static helpers that put a tournament id or name into the matching request message, wrap it in a
 * MessageBody field and send it through PreCalcClient with its message id. Query responses are
 * routed to subscribers of onHandleQueryRsp.
 */
using net.velmevel.proto;

public class TournamentMessage
{
    public static event System.Action<Tournament> onHandleQueryRsp;

    /// <summary>
    /// Subscribing the empty default here gives the event a target unless it is removed with -=,
    /// which lets TriggerHandleQueryRsp invoke it without a null check.
    /// </summary>
    static TournamentMessage() {
        onHandleQueryRsp = new System.Action<net.velmevel.proto.Tournament>(DefaultHandleQueryRsp);
    }

    public static void SendCreateReq(string name) {
        MsgTournamentCreateReq req = new MsgTournamentCreateReq();
        // The name given to SendCreateReq is sent in the request's id field.
        req.id = name;
        MessageBody body = new MessageBody();
        body.tournamentCreateReq = req;
        PreCalcClient.RequestServer(MessageId.MSG_TOURNAMENT_CREATE_REQ, body);
    }
    public static void SendJoinReq(string id, string user) {
        MsgTournamentJoinReq req = new MsgTournamentJoinReq();
        req.id = id;
        req.joinUserId = user;
        MessageBody body = new MessageBody();
        body.tournamentJoinReq = req;
        PreCalcClient.RequestServer(MessageId.MSG_TOURNAMENT_JOIN_REQ, body);
    }
    public static void SendStageReq(string id) {
        MsgTournamentStageReq req = new MsgTournamentStageReq();
        req.id = id;
        MessageBody body = new MessageBody();
        body.tournamentStageReq = req;
        PreCalcClient.RequestServer(MessageId.MSG_TOURNAMENT_STAGE_REQ, body);
    }
    public static void SendQueryReq(string id) {
        MsgTournamentQueryReq req = new MsgTournamentQueryReq();
        req.id = id;
        MessageBody body = new MessageBody();
        body.tournamentQueryReq = req;
        PreCalcClient.RequestServer(MessageId.MSG_TOURNAMENT_QUERY_REQ, body);
    }
    public static void TriggerHandleQueryRsp(MsgTournamentQueryRsp rsp) {
        // Subscribers receive only the response's local tournament, not the whole response.
        onHandleQueryRsp(rsp.local);
    }

    private static void DefaultHandleQueryRsp(net.velmevel.proto.Tournament tournament) {

    }
}
