/*
 * Sends player, store, mail, PvP, daily reward and PvE requests to the server, and applies the
 * server's replies and notifications to client state. Each send method builds a request, sets it
 * on the matching field of a MessageBody and passes it with its MessageId to ONetworkClient; a few
 * send no body at all. The handlers write the decoded data into the local player and the manager
 * singletons. The two player-data handlers end by raising the static PlayerDataChanged event, then
 * run BI logging and a resource UI refresh. SendPveResetReq alone goes through PreCalcClient
 * instead of calling the network client directly.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using net.velmevel.proto;

public class PlayerMessage
{
    /// <summary>
    /// Besides the requested mask, the request carries the time zone held in the user settings at
    /// the moment of sending.
    /// </summary>
    public static void SendPlayerDataReq(int dataMask)
    {
        MsgPlayerDataReq req = new MsgPlayerDataReq();
        req.dataMask = dataMask;
        req.timeZoneOffset = GameCore.Instance.UserMgr.TimeZone;
        MessageBody body = new MessageBody();
		body.playerDataReq = req;
		ONetworkClient.Instance.RequestServer (MessageId.MSG_PLAYER_DATA_REQ, body);
    }

	public static void SendPlayerSetNameReq(string name) {
		MsgPlayerSetNameReq req = new MsgPlayerSetNameReq ();
		req.name = name;
		MessageBody body = new MessageBody ();
		body.playerSetNameReq = req;
		ONetworkClient.Instance.RequestServer (MessageId.MSG_PLAYER_SET_NAME_REQ, body);
	}

	public static void SendPlayeUpdateIconReq(String iconStr) {
		MsgPlayerUpdateIconReq req = new MsgPlayerUpdateIconReq ();
		req.iconStr = iconStr;
		MessageBody body = new MessageBody ();
		body.playerUpdateIconReq = req;
		ONetworkClient.Instance.RequestServer (MessageId.MSG_PLAYER_UPDATE_ICON_REQ, body);
	}

	public static void SendPlayerUpdateTimeZoneReq(int timeZone) {
		MsgPlayerUpdateTimeZoneReq req = new MsgPlayerUpdateTimeZoneReq ();
		req.timeZone = timeZone;
		MessageBody body = new MessageBody ();
		body.playerUpdateTimeZoneReq = req;
		ONetworkClient.Instance.RequestServer (MessageId.MSG_PLAYER_UPDATE_TIME_ZONE_REQ, body);
	}

	public static void SendPlayerBehaviourInfoReq () {
		ONetworkClient.Instance.RequestServer (MessageId.MSG_PLAYER_BEHAVIOUR_INFO_REQ, null);
	}

	/// <summary>
	/// Copies every id into the request's list in order. A null list throws before anything is
	/// sent, and an empty list still sends a request with no ids.
	/// </summary>
	public static void SendIdNameMappingReq (List<string> ids)
	{
		MsgIdNameMappingReq req = new MsgIdNameMappingReq ();
		foreach (string id in ids) {
			req.userIds.Add (id);
		}
		MessageBody body = new MessageBody ();
		body.idNameMappingReq = req;
		ONetworkClient.Instance.RequestServer (MessageId.MSG_ID_NAME_MAPPING_REQ, body);
	}

	public static void SendPvpLeaderBoardReq()
	{
		ONetworkClient.Instance.RequestServer (MessageId.MSG_PVP_LEADER_BOARD_REQ, null);
	}

	public static void SendPvpHistoryReq()
	{
		ONetworkClient.Instance.RequestServer (MessageId.MSG_PVP_HISTORY_REQ, null);
	}

	public static void SendStoreUpdateReq(string name)
	{
		MsgStoreUpdateReq req = new MsgStoreUpdateReq ();
		req.name = name;
		MessageBody body = new MessageBody ();
		body.storeUpdateReq = req;
		ONetworkClient.Instance.RequestServer (MessageId.MSG_STORE_UPDATE_REQ, body);
	}

	public static void SendStoreRefreshReq(string name)
	{
		MsgStoreRefreshReq req = new MsgStoreRefreshReq ();
		req.name = name;
		MessageBody body = new MessageBody ();
		body.storeRefreshReq = req;
		ONetworkClient.Instance.RequestServer (MessageId.MSG_STORE_REFRESH_REQ, body);
	}

	public static void SendStoreBuyReq(string name, int index)
	{
		MsgStoreBuyReq req = new MsgStoreBuyReq ();
		req.name = name;
		req.goodsIndex = index;
		MessageBody body = new MessageBody ();
		body.storeBuyReq = req;
		ONetworkClient.Instance.RequestServer (MessageId.MSG_STORE_BUY_REQ, body);
	}

	public static void SendPremiumShopUpdateReq()
	{
		ONetworkClient.Instance.RequestServer (MessageId.MSG_PREMIUM_SHOP_UPDATE_REQ, null);
	}

	public static void SendPremiumShopBuyReq(string packageId)
	{
		MsgPremiumShopBuyReq req = new MsgPremiumShopBuyReq ();
		req.packageId = packageId;
		MessageBody body = new MessageBody ();
		body.premiumShopBuyReq = req;
		ONetworkClient.Instance.RequestServer (MessageId.MSG_PREMIUM_SHOP_BUY_REQ, body);
	}

	public static void SendPremiumShopPreBuyReq(string packageId)
	{
		MsgPremiumShopPreBuyReq req = new MsgPremiumShopPreBuyReq ();
		req.packageId = packageId;
		MessageBody body = new MessageBody ();
		body.premiumShopPreBuyReq = req;
		ONetworkClient.Instance.RequestServer (MessageId.MSG_PREMIUM_SHOP_PREBUY_REQ, body);
	}

	public static void SendPvpRefillReq (bool query)
	{
		MsgPvpRefillReq req = new MsgPvpRefillReq ();
		req.isQuery = query;
		MessageBody body = new MessageBody ();
		body.pvpRefillReq = req;
		ONetworkClient.Instance.RequestServer (MessageId.MSG_PVP_REFILL_REQ, body);
	}

	/// <summary>
	/// The debug field is written only when the flag is true; otherwise it keeps the message's
	/// default value.
	/// </summary>
	public static void SendDailyClaimReq(bool debug = false) {
		MsgDailyRewardReq req = new MsgDailyRewardReq ();
		if (debug) {
			req.debug = 1;
		}
		MessageBody body = new MessageBody ();
		body.dailyRewardReq = req;
		ONetworkClient.Instance.RequestServer (MessageId.MSG_DAILY_REWARD_REQ, body);
	}

	public static void SendMailListReq() {
		ONetworkClient.Instance.RequestServer (MessageId.MSG_MAIL_LIST_REQ, null);
	}

	public static void SendMailOpReq(int mailId, MailOp op) {
		MsgMailOpReq req = new MsgMailOpReq ();
		req.mailId = mailId;
		req.op = op;
		MessageBody body = new MessageBody ();
		body.mailOpReq = req;
		ONetworkClient.Instance.RequestServer (MessageId.MSG_MAIL_OP_REQ, body);
	}

	public static void SendMailSendReq(string toUserId, string title, string text) {
		MsgMailSendReq req = new MsgMailSendReq ();
		req.toUserId = toUserId;
		req.title = title;
		req.text = text;
		MessageBody body = new MessageBody ();
		body.mailSendReq = req;
		ONetworkClient.Instance.RequestServer (MessageId.MSG_MAIL_SEND_REQ, body);
	}

	/// <summary>
	/// Unlike the other senders, this one goes through PreCalcClient, which records the message
	/// type as pending before forwarding the request. PreCalcClient.Init must therefore have run
	/// first.
	/// </summary>
	public static void SendPveResetReq(string id) {
		MsgPveResetReq req = new MsgPveResetReq ();
		req.id = id;
		MessageBody body = new MessageBody ();
		body.pveResetReq = req;
		PreCalcClient.RequestServer (MessageId.MSG_PVE_RESET_REQ, body);
	}

    public delegate void DailyRewardRspHandlerMethod ( int count, ODate date, List<GameThingInfo> list);
    public delegate void EventPlayerDataChange(Player player);

    public static event EventPlayerDataChange PlayerDataChanged;
    /// <summary>
    /// Starts with a no-op subscriber so HandleDailyRewardRsp can call Invoke without a null check.
    /// It would throw only if every subscriber, this one included, were removed.
    /// </summary>
    public static event DailyRewardRspHandlerMethod onDailyRewardRsp = IgnoreDailyReward;

	/// <summary>
	/// Passes the day of month, the date and the reward list straight to all subscribers.
	/// </summary>
	public static void HandleDailyRewardRsp(MsgDailyRewardRsp rsp)
	{
		onDailyRewardRsp.Invoke (rsp.dayOfMonth, rsp.date, rsp.rewards);
	}

	private static void IgnoreDailyReward(int count, ODate date, List<GameThingInfo> list)
	{
	}

    /// <summary>
    /// Applies a full snapshot of the player from the server. Fields without a Specified flag are
    /// overwritten outright, and flagged fields change only when the server sent them.
    /// PlayerDataChanged, BI logging and the UI refresh come last, so listeners see the complete
    /// new state.
    /// </summary>
    public static void HandlePlayerDataRsp(MsgPlayerDataRsp rsp)
    {
        Player localplayer = PlayerMgr.Instance.GetLocalPlayer();
        if (rsp.nameSpecified)
        {
            localplayer.name = rsp.name;
        }
        localplayer.exp = rsp.exp;
        localplayer.title = rsp.title;
        localplayer.level = rsp.level;
        localplayer.portrait = rsp.portrait;
        localplayer.gemCurrency = rsp.gemCurrency;
        localplayer.foodProductTime = rsp.foodProductTime;
        localplayer.pvpTicketProductTime = rsp.pvpTicketProductTime;
        localplayer.lastCampaignRefreshDate = rsp.lastCampaignRefreshDate;
        if (rsp.timeMerchant != null)
        {
            // Read before merging, so the review runs only when merchants were already loaded
            // before this reply. With an empty merchant list, as on a first load, it is skipped.
            bool first = StoreMgr.Instance.merchantList.Count > 0;
            foreach (Store store in rsp.timeMerchant)
            {
                if (store != null) {
                    // Merchants are keyed by name: a sent store replaces the one of the same name,
                    // null entries are skipped, and stores absent from the reply stay in the list.
                    StoreMgr.Instance.merchantList[store.name] = store;
                }
            }
            if (first)
            {
                StoreMgr.Instance.DebugReViewMerchant();
            }
        }
        if (rsp.allianceIdSpecified) {
            localplayer.allianceId = rsp.allianceId;
        }
        if (rsp.allianceNameSpecified)
        {
            localplayer.allianceName = rsp.allianceName;
        }
		if (rsp.worldChannelSpecified) {
			localplayer.worldChannel = rsp.worldChannel;
		}
        QuestMgr.Instance.InitQuest(rsp.quests, rsp.questHistory);
        
        
        if(rsp.ratingSpecified) {
            localplayer.rating = rsp.rating;
        }
        if (rsp.pvpLevelSpecified) {
            localplayer.pvpLevel = rsp.pvpLevel;
        }
        // The list position is the resource type: element i updates ResourceType i, so element 0
        // maps to enum value 0.
        for (int i = 0; i < rsp.resources.Count; i++) {
            localplayer.UpdateResource((ResourceType)i, rsp.resources[i]);//need set after produc time or will calc extra resource produc;
        }

        BuildingBehavior.Instance.InitPlayerRegister();
        // reset register first 
        HeroMessage.HandleHeroFullUpdate(localplayer.HeroMgr, rsp.heroInfo);
        HeroMessage.HandleBattleTeam(localplayer.HeroMgr, rsp.battleTeam);
        localplayer.defInfo = rsp.defenders;
		localplayer.fortuneTellerMgr.InitFortuneTeller (rsp.fortuneTellerCount, rsp.fortuneTellerRefreshedTime, rsp.fortuneTellerLootStr);

        CampaignMgr.Instance.ReloadCampaignHistory(rsp.campaignHistory);
        if (rsp.settings != null)
        {
            GameCore.Instance.UserMgr.LoadUserSettings(rsp.settings);
        }
        if (rsp.serverTimeSpecified)
        {
            // The client-server clock difference is recomputed only when the server time is
            // present; otherwise the earlier difference stays.
            OUtility.UpdateCSTimeDiff(rsp.serverTime, rsp.timeZoneOffset, rsp.timeZoneClientTOServer);
        }
        localplayer.SetItems(rsp.items);
        localplayer.SetRunes(rsp.runes);
        if (rsp.crusader != null)
        {
            CrusaderMgr.Instance.UpdateState(rsp.crusader);
        }
        // An empty dungeon list leaves the existing dungeon state untouched rather than clearing
        // it.
        if (rsp.dungeons.Count > 0)
        {
            DungeonMgr.Instance.UpdateDungeons(rsp.dungeons);
        }
        // The opponent list is replaced, not merged.
        localplayer.opponents.Clear();
        localplayer.opponents.AddRange(rsp.opponentUserId);
        bool needReset = localplayer.UpdateResProduct();
        localplayer.lastClaimDailyDate = rsp.lastDailyLoginClaimDate;
        localplayer.monthClaimDailyRewardCount = rsp.lastDailyLoginClaimCount;
        localplayer.freeChest = rsp.freeChest;
		localplayer.buffs = rsp.buffs;
        // Rebuilt from scratch; if an id appears twice, the later record's time wins.
        localplayer.m_campaignFinishTriggers.Clear();
        foreach (CampaignTriggerRecord record in rsp.campaignFinishTriggers)
        {
            localplayer.m_campaignFinishTriggers[record.id] = record.time;
        }
        if (rsp.vipLevelSpecified)
        {
            localplayer.m_vipLevel = rsp.vipLevel;
        }
        if (rsp.cashSpentSpecified)
        {
            localplayer.m_cashSpent = rsp.cashSpent;
        }

        GameEventMgr.Instance.InitEventList(rsp.eventList);
        // Invoked only when there is at least one subscriber, because with none the event field is
        // null.
        if (PlayerMessage.PlayerDataChanged != null)
        {
            PlayerMessage.PlayerDataChanged(localplayer);
        }
        OBi.LogUserInfoUpdate();
        GameUI.HandleResourceUpdate();
    }

    /// <summary>
    /// Applies a partial update. A resource is written for each entry sent, and the other fields
    /// change only when flagged as specified, each change being logged with its old and new value.
    /// Like the full update, it ends by raising PlayerDataChanged and refreshing BI and UI.
    /// </summary>
    public static void HanldeGameDataChangedNty(MsgGameDataUpdateNty nty)
    {
        Player localplayer = PlayerMgr.Instance.GetLocalPlayer();
        if (nty.data.levelSpecified)
        {
            // The trigger fires before the level field is written, so anything reading the
            // player's level inside it still sees the old level.
            EventTriggerMgr.Instance.NotifyGameEventTrigger(GameEventType.GAME_EVENT_TYPE_PLAYERLEVEL, nty.data.level);
            Debug.Log("Level Changed from " + localplayer.level + " to" + nty.data.level);
            localplayer.level = nty.data.level;
        }
        for (int i = 0; i < nty.data.resource.Count; i++)
        {
            localplayer.UpdateResource((ResourceType)i, nty.data.resource[i]);
        }
        if (nty.data.gemCurrencySpecified)
        {
            Debug.Log("Gem Changed from " + localplayer.gemCurrency + " to" + nty.data.gemCurrency);
            localplayer.gemCurrency = nty.data.gemCurrency;
        }
        if (nty.data.expSpecified)
        {
            Debug.Log("exp Changed from " + localplayer.exp + " to" + nty.data.exp);
            localplayer.exp = nty.data.exp;
        }
        if (nty.data.foodProductTimeSpecified)
        {
            Debug.Log("foodProductTime Changed from " + localplayer.foodProductTime + " to" + nty.data.foodProductTime);
            localplayer.foodProductTime = nty.data.foodProductTime;
        }
        if (nty.data.pvpTicketProductTimeSpecified)
        {
            Debug.Log("pvpTicketProductTime Changed from " + localplayer.pvpTicketProductTime + " to" + nty.data.pvpTicketProductTime);
            localplayer.pvpTicketProductTime = nty.data.pvpTicketProductTime;
        }
        if (nty.data.newMailSpecified)
        {
            // Only sets the flag; a false value does not clear an earlier new-mail flag.
            if (nty.data.newMail)
            {
                MailMgr.Instance.NewMailReceive = true;
            }
        }
        // Broadcasts are appended one by one; a null or empty list adds nothing.
        if (nty.data.broadcasts != null)
        {
            if (nty.data.broadcasts.Count > 0)
            {
                foreach (Broadcast broadcast in nty.data.broadcasts)
                {
                    PlayerMgr.Instance.GetLocalPlayer().AddBroadcast(broadcast);
                }
            }
        }
        if (PlayerMessage.PlayerDataChanged != null)
        {
            PlayerMessage.PlayerDataChanged(localplayer);
        }
        OBi.LogUserInfoUpdate();
        GameUI.HandleResourceUpdate();
    }

    public static void HandlePlayerSetNameRsp (MsgPlayerSetNameRsp rsp)
    {
        PlayerMgr.Instance.HandlePlayerSetNameRsp(rsp);
    }

    public static void HandlePlayerUpdateIconRsp (MsgPlayerUpdateIconRsp rsp)
    {
        PlayerMgr.Instance.HandlePlayerUpdateIconRsp(rsp);
    }

	public static void HandlePlayerUpdateTimeZoneRsp (MsgPlayerUpdateTimeZoneRsp rsp)
	{
		// Stores the server's time zone only when it differs from the local one, and otherwise
		// shows a localized warning. The settings are saved in both cases.
		if (rsp.timeZone != GameCore.Instance.UserMgr.TimeZone) {
			GameCore.Instance.UserMgr.TimeZone = rsp.timeZone;
		} else {
			GameUI.Message(UIUtility.GetLocal(UIValue.ErrorCodePrefix + ErrorCode.PLAYER_NAME_EXISTS, false), GameUI.MessageType.Warning);
		}

		GameCore.Instance.UserMgr.SaveUserSettings ();
	}

    public static void HandlePlayerBehaviourInfoRsp (MsgPlayerBehaviourInfoRsp rsp)
    {
        PlayerMgr.Instance.HandlePlayerBehaviourInfoRsp(rsp);
    }

	public static void HandleIdNameMappingRsp (MsgIdNameMappingRsp rsp)
	{
		PlayerMgr.Instance.UpdateIdNameCache (rsp);
	}

	public static void HandlePvpLeaderBoardRsp (MsgPvpLeaderBoardRsp rsp)
	{
		PvpMgr.HandlePvpLeaderboardResponse (rsp);
	}

	public static void HandlePvpHistoryRsp (MsgPvpHistoryRsp rsp)
	{
	}

	public static void HandlePvpRefillRsp(MsgPvpRefillRsp rsp) {
		PvpMgr.HandlePvpRefillResponse (rsp);
	}

	public static void HandlePvpLevelChangedNty (MsgPvpLevelChangedNty nty)
	{
		Player localplayer = PlayerMgr.Instance.GetLocalPlayer();
		// When GetLocalPlayer returns null, the notification is dropped.
		if (localplayer == null)
			return;
		localplayer.pvpLevel = nty.pvpLevel;
		localplayer.rating = nty.rating;
	}

	public static void HandleStoreUpdateRsp (MsgStoreUpdateRsp rsp, ErrorCode err)
	{
		StoreMgr.Instance.UpdateStore (rsp.store, false);
		// NONE is success; any other code still applies the store update first
		// and then shows the error.
		if (err != ErrorCode.NONE) {
			GameUI.Message(UIUtility.GetLocal(string.Format(UIValue.SomeWrong, err.ToString()), false), GameUI.MessageType.Error);
		}
	}

	public static void HandleStoreRefreshRsp (MsgStoreRefreshRsp rsp, ErrorCode err)
	{
		// Same as the update handler, except that it passes true to UpdateStore, the flag that
		// marks a refresh rather than a plain update.
		StoreMgr.Instance.UpdateStore (rsp.store, true);
		if (err != ErrorCode.NONE) {
			GameUI.Message(UIUtility.GetLocal(string.Format(UIValue.SomeWrong, err.ToString()), false), GameUI.MessageType.Error);
		}
	}

	public static void HandleStoreBuyRsp (MsgStoreBuyRsp rsp)
	{
		// Buy gets only the store name and goods index echoed back in the reply.
		StoreMgr.Instance.Buy (rsp.name, rsp.goodsIndex);
	}

	public static void HandlePremiumShopUpdateRsp (MsgPremiumShopUpdateRsp rsp, ErrorCode err)
	{
		PremiumShopMgr.Instance.UpdateShop (rsp.records);
		if (err != ErrorCode.NONE)
		{
			GameUI.Message(UIUtility.GetLocal(string.Format(UIValue.SomeWrong, err.ToString()), false), GameUI.MessageType.Error);
		}
	}

	public static void HandleMailListRsp(MsgMailListRsp rsp) {
		// Mails are reloaded before the mail context is entered, so the view opens on the new
		// list.
		MailMgr.Instance.ReloadMails (rsp.mails);
		ClientContext.Instance.SwitchIn (ContextNodeType.Mail, UIValue.Type_MailMgr, MailMgr.Instance);
	}

	public static void HandleMailOpRsp(MsgMailOpRsp rsp) {
		MailOp op = rsp.op;
		// A claimed or deleted mail leaves the list; a read changes nothing more.
		switch(op) {
		case MailOp.MAIL_CLAIM:
		case MailOp.MAIL_DELETE:
			// The numeric mail id is passed on as a string.
			MailMgr.Instance.HandleDeleteMailRsp (rsp.mailId.ToString(), op);
			break;
		}
	}

	public static void HandleMailSendRsp () {
	}

	public static void HandleFortuneTellerInfoRsp(MsgFortuneTellerInfoRsp rsp) {
		PlayerMgr.Instance.GetLocalPlayer ().fortuneTellerMgr.InitFortuneTeller (rsp.count, rsp.refreshTime, rsp.lootStr);
	}

	public static void HandleFortuneTellerDoRewardRsp(MsgFortuneTellerDoRewardRsp rsp) {
		PlayerMgr.Instance.GetLocalPlayer ().fortuneTellerMgr.DoRewardRsp (rsp.reward);
	}


	public static void HandleBuffsNty(MsgPlayerBuffNty rsp) {
		Player player = PlayerMgr.Instance.GetLocalPlayer();
		player.UpdateBuffs(rsp.buffs);
	}

	/// <summary>
	/// Handles each pushed event in order. Types other than an alliance change or a premium
	/// purchase are only logged as errors.
	/// </summary>
	public static void HandlePlayerPushEventNty(MsgPlayerPushEventNty nty) {
		foreach(PushEvent push in nty.pushEvents){
			switch(push.type){
			case PushEventType.PET_ALLIANCE_CHANGED:
				if(push.allianceIdSpecified){
					// The BI event records the previous alliance id before it is overwritten
					// below.
					BIEventHelper be = OBi.CreatBIEvent();
				be.AddValue(UIValue.BIKey_CName,UIValue.AllianceName, PlayerMgr.Instance.GetLocalPlayer().allianceId.ToString());
					string elog = string.Empty;
					PlayerMgr.Instance.GetLocalPlayer().allianceId = push.allianceId;
					// An alliance id of 0 means the player now has no alliance: a kick shows the
					// expelled tip, any other event shows the disband tip, and alliance listeners
					// are notified. A nonzero id is a join, and only AE_JOIN shows a tip.
					if(push.allianceId == 0){
						elog = UIValue.BILog_AlliancePlayerLeave;
						if(push.allianceEvent == AllianceEvent.AE_KICK){
							GameUI.Message(UIUtility.GetLocal(UITip.BeExpelled, false),GameUI.MessageType.Warning);
						}else{
							GameUI.Message(UIUtility.GetLocal(UITip.BeAllianceDisband, false),GameUI.MessageType.Warning);
						}

						AllianceMgr.Instance.NotifyAllianceUpdate();
					}else{
						elog = UIValue.BILog_AlliancePlayerJoin;
						if(push.allianceEvent == AllianceEvent.AE_JOIN)
							GameUI.Message(UIUtility.GetLocal(UITip.BeenAcceptMSG, false),GameUI.MessageType.Normal);
					}
				// The log name is the leave or join key chosen above.
				OBi.TraceEvent(elog, be);
				}
				break;
			case PushEventType.PET_PREMIUM_BUYED:
				if(push.premiumBuy != null)
				{
					// A pushed purchase is wrapped as a normal buy reply with NONE, the
					// code the handlers here treat as success, so one code path grants it.
					MsgPremiumShopBuyRsp rsp = new MsgPremiumShopBuyRsp();
					rsp.info = push.premiumBuy;
					PremiumShopMgr.Instance.HandlePremiumShopBuyRsp(ErrorCode.NONE, rsp);
				}
				break;
			default:
				Debug.LogError(UIValue.Response_With+push.type.ToString());
				break;
			}
		}
	}

} 
