/*
 * Builds request messages for item actions (combining, selling, opening chests and buying chest
 * keys) and sends them to the server. It also applies server replies to the local player. Item
 * updates set an absolute count on the player's item and raise a game event trigger that carries
 * the item id and the change. Chest-open replies store the free-chest state and hand the rewards
 * to ItemMgr's chest event.
 */
using UnityEngine;

using net.velmevel.proto;

public class ItemMessage
{
    public static void SendCombineReq(string item)
    {
        MsgCombineItemReq req = new MsgCombineItemReq();
        req.combine = item;
        MessageBody body = new MessageBody();
        body.combineItemReq = req;
        PreCalcClient.RequestServer(MessageId.MSG_ITEM_COMBINE_REQ, body);
    }
    public static void SendSellReq(string item, int count)
    {
        MsgSellItemReq req = new MsgSellItemReq();
        req.id = item;
        req.count = count;
        MessageBody body = new MessageBody();
        body.sellItemReq = req;
        PreCalcClient.RequestServer(MessageId.MSG_ITEM_SELL_REQ, body);
    }
    /// <summary>
    /// req.isFree is set only when it is true, so a paid request leaves the field at its default.
    /// </summary>
    public static void SendChestOpenReq(string chest, int number,bool isFree=false)
    {
        MsgOpenChestReq req = new MsgOpenChestReq();
        req.chest = chest;
        req.number = number;
        if(isFree)
            req.isFree = isFree;
        
        MessageBody body = new MessageBody();
        body.openChestReq = req;
        // This is the only sender here that goes through ONetworkClient.Instance; the others use
        // PreCalcClient.RequestServer.
        ONetworkClient.Instance.RequestServer(MessageId.MSG_OPEN_CHEST_REQ, body);
    }
    public static void SendChestBuyKey(string chest, int number)
    {
        MsgChestKeyPurchaseReq req = new MsgChestKeyPurchaseReq();
        req.chest = chest;
        req.number = number;
        MessageBody body = new MessageBody();
        body.chestKeyPurchase = req;
        PreCalcClient.RequestServer(MessageId.MSG_CHEST_KEY_PURCHASE, body);
    }

    /// <summary>
    /// upd.count is the new total, not a delta. For example, holding 3 with an update of 5 gives
    /// added = true and amount = 2, which raises GETITEM with (id, 2). Holding 5 with an update of
    /// 3 gives amount 2 and raises INVALID.
    /// </summary>
    public static void HandleItemUpdate(MsgItemUpdate upd)
    {

        var player = PlayerMgr.Instance.GetLocalPlayer();
        // With no local player, the update is dropped and no trigger fires.
        if (player == null)
            return;
        var item = player.GetItem(upd.id);

        bool added = false;
        int amount = 0;
        // The item is not read again after ModItem, so the steps below work on this fresh
        // PropertyItem.
        if (item == null)
        {
            item = new PropertyItem();
            player.ModItem(upd.id, upd.count);
        }

        // A count of 0 removes the item and raises an INVALID trigger carrying the old number,
        // skipping the gain or loss logic below.
        if (upd.count == 0)
        {
            player.RemoveItem(upd.id);

            player.TriggerPlayerItemChanged(item.name, Player.ItemEvent.CountChanged);
            //remove current
            EventTriggerMgr.Instance.NotifyGameEventTrigger(GameEventType.GAME_EVENT_TYPE_INVALID, new object[] { upd.id, item.number });
            return;
        }

        if (item.number != upd.count)
        {
            added = item.number < upd.count;
            amount = Mathf.Abs(upd.count - item.number);

            item.number = upd.count;
            player.TriggerPlayerItemChanged(item.name, Player.ItemEvent.CountChanged);

        }

        // Only gains raise GETITEM. Losses and unchanged counts send INVALID, with amount 0
        // when nothing changed.
        GameEventType t = added ? GameEventType.GAME_EVENT_TYPE_GETITEM : GameEventType.GAME_EVENT_TYPE_INVALID;
        EventTriggerMgr.Instance.NotifyGameEventTrigger(t, new object[] { upd.id, amount });
    }

    /// <summary>
    /// Assigns rsp.freeChest to the local player, then forwards rsp.rewards to
    /// ItemMgr.TriggerChestReceived.
    /// </summary>
    public static void HandleChestOpen(MsgOpenChestRsp rsp)
    {
        var player = PlayerMgr.Instance.GetLocalPlayer();
        player.freeChest = rsp.freeChest;
        ItemMgr.TriggerChestReceived(rsp.rewards);
    }


}
