/*
 * Static helpers that package manor actions (entering, starting, finishing and cancelling a
 * building, gathering from buildings, switching the shooting tower type) into MessageBody requests
 * and send them. Enter, cancel and gather requests go through ONetworkClient.Instance. Build,
 * build-complete and tower-change requests go through PreCalcClient. Each method builds its
 * message and sends it immediately, and none of them waits for a reply.
 */
using UnityEngine;
using System.Collections;
using net.velmevel.proto;
using System.Collections.Generic;

//一个模块的网络对象类
public class ManorMessage
{

    public static void SendManorEnterReq()
    {
        // The enter request carries no payload, so a null body is passed.
        ONetworkClient.Instance.RequestServer(MessageId.MSG_MANOR_ENTER_REQ, null);
    }

    public static void SendManorBuildReq(BuildingType type,int rating)
    {
        MsgManorBuildReq req = new MsgManorBuildReq();
        req.type = type;
        req.rating = rating;
        // The start time is stamped on the client when the request is built, using
        // OUtility.NowSecond.
        req.startTime = OUtility.NowSecond;

        MessageBody body = new MessageBody();
        body.manorBuildReq = req;

		PreCalcClient.RequestServer (MessageId.MSG_MANOR_BUILD_REQ, body);
    }

    public static void SendManorBuildCompleteReq(BuildingType type,int gemCurrency)
    {
        MsgManorBuildCompleteReq req = new MsgManorBuildCompleteReq();
        req.type = type;
        // The gem amount is set only when positive, so a value of zero or less leaves the field at
        // its default.
        if(gemCurrency > 0)
            req.gemCurrency = gemCurrency;

        MessageBody body = new MessageBody();
        body.manorBuildCompleteReq = req;

		PreCalcClient.RequestServer (MessageId.MSG_MANOR_BUILD_COMPLETE_REQ,body);

        // The upgrade event fires as soon as the request is handed off, before any server reply is
        // handled.
        EventTriggerMgr.Instance.NotifyGameEventTrigger(GameEventType.GAME_EVENT_TYPE_UPGRADEBUILDING, type);
    }

    public static void SendManorBuildCancelReq(BuildingType type)
    {
        MsgManorBuildCancelReq req = new MsgManorBuildCancelReq();
        req.type = type;

        MessageBody body = new MessageBody();
        body.manorBuildCancelReq = req;

        ONetworkClient.Instance.RequestServer(MessageId.MSG_MANOR_BUILD_CANCEL_REQ, body);
    }

    public static void SendManorGatherReq(ICollection<BuildingType> types)
    {
        MsgManorGatherReq req = new MsgManorGatherReq();
        req.buildingType.AddRange(types);
        // The gather start time is stamped the same way as the build start time.
        req.startTime = OUtility.NowSecond;

        MessageBody body = new MessageBody();
        body.manorGatherReq = req;
        ONetworkClient.Instance.RequestServer(MessageId.MSG_MANOR_GATHER_REQ, body);
    }
    
    public static void SendChangeTowerTypeReq(string type)
    {
        MsgChangeShootingTowerReq req = new MsgChangeShootingTowerReq();
        req.type = type;

        MessageBody body = new MessageBody();
        body.towerChangeReq = req;
        
        PreCalcClient.RequestServer(MessageId.MSG_TOWER_CAHNGE_REQ, body);
    }
}
