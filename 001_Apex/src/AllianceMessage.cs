/*
 * Sends guild requests to the server and applies the server's replies to local state. Each Send
 * method builds one request message, puts it in a fresh MessageBody and passes it with its
 * MessageId to ONetworkClient.Instance.RequestServer, or passes a null body when the request has
 * no fields. Each Handle method takes a decoded reply and writes the result to PlayerMgr's local
 * player, to AllianceMgr's guild data and screens, and to OBi analytics. Some replies send further
 * requests: a detail reply saying the player is not in a guild asks for the guild list. The class
 * keeps no state of its own.
 */
using net.velmevel.proto;

public class AllianceMessage
{
  /// <summary>
  /// Copies all five arguments into the create message without checking them. The reply is applied
  /// by HandleAllianceCreateRsp.
  /// </summary>
  public static void SendAllianceCreateReq(string name, int logo, string country, string declaration, AllianceType allianceType)
  {
    MsgAllianceCreateReq msgAllianceCreateReq = new MsgAllianceCreateReq();
    msgAllianceCreateReq.name = name;
    msgAllianceCreateReq.logo = logo;
    msgAllianceCreateReq.country = country;
    msgAllianceCreateReq.declaration = declaration;
    msgAllianceCreateReq.type = allianceType;
    // Each sender fills only the body field that matches the MessageId it passes. When you add a
    // request, keep the field and the id in step.
    MessageBody body = new MessageBody();
    body.allianceCreateReq = msgAllianceCreateReq;
    ONetworkClient.Instance.RequestServer(MessageId.MSG_ALLIANCE_CREATE_REQ, body);
  }

  /// <summary>
  /// Has no fields, so the body is null. HandleAllianceListRsp applies the reply.
  /// </summary>
  public static void SendAllianceListReq()
  {
    ONetworkClient.Instance.RequestServer(MessageId.MSG_ALLIANCE_LIST_REQ, null);
  }

  public static void SendAllianceFindReq(string name)
  {
    MsgAllianceFindReq msgAllianceFindReq = new MsgAllianceFindReq();
    msgAllianceFindReq.name = name;
    MessageBody body = new MessageBody();
    body.allianceFindReq = msgAllianceFindReq;
    ONetworkClient.Instance.RequestServer(MessageId.MSG_ALLIANCE_FIND_REQ, body);
  }

  /// <summary>
  /// The reply can place the player in the guild at once or leave the request pending.
  /// HandleAllianceJoinRsp handles both cases.
  /// </summary>
  public static void SendAllianceJoinReq(long allianceId)
  {
    MsgAllianceJoinReq msgAllianceJoinReq = new MsgAllianceJoinReq();
    msgAllianceJoinReq.allianceId = allianceId;
    MessageBody body = new MessageBody();
    body.allianceJoinReq = msgAllianceJoinReq;
    ONetworkClient.Instance.RequestServer(MessageId.MSG_ALLIANCE_JOIN_REQ, body);
  }

  /// <summary>
  /// Reverses a join request. The reply marks the same allianceId false, where a join reply with no
  /// guild data marked it true.
  /// </summary>
  public static void SendAllianceWithdrawReq(long allianceId)
  {
    MsgAllianceWithdrawReq msgAllianceWithdrawReq = new MsgAllianceWithdrawReq();
    msgAllianceWithdrawReq.allianceId = allianceId;
    MessageBody body = new MessageBody();
    body.allianceWithdrawReq = msgAllianceWithdrawReq;
    ONetworkClient.Instance.RequestServer(MessageId.MSG_ALLIANCE_WITHDRAW_REQ, body);
  }

  /// <summary>
  /// Quit and dismiss both clear the local player's guild. Only the dismiss reply also logs an
  /// analytics event and calls TurnBack.
  /// </summary>
  public static void SendAllianceQuitReq()
  {
    ONetworkClient.Instance.RequestServer(MessageId.MSG_ALLIANCE_QUIT_REQ, null);
  }

  public static void SendAllianceDismissReq()
  {
    ONetworkClient.Instance.RequestServer(MessageId.MSG_ALLIANCE_DISMISS_REQ, null);
  }

  /// <summary>
  /// The reply can carry ERROR_ALLIANCE_NOT_JOINED. HandleAllianceDetailRsp then switches to the
  /// join screen and asks for the guild list.
  /// </summary>
  public static void SendAllianceDetailReq()
  {
    ONetworkClient.Instance.RequestServer(MessageId.MSG_ALLIANCE_DETAIL_REQ, null);
  }

  public static void SendAllianceKickReq(string userId)
  {
    MsgAllianceKickReq msgAllianceKickReq = new MsgAllianceKickReq();
    msgAllianceKickReq.userId = userId;
    MessageBody body = new MessageBody();
    body.allianceKickReq = msgAllianceKickReq;
    ONetworkClient.Instance.RequestServer(MessageId.MSG_ALLIANCE_KICK_REQ, body);
  }

  /// <summary>
  /// promote is true to raise the member and false to lower them. The reply returns the member's
  /// new position, and that value is stored.
  /// </summary>
  public static void SendAllianceRepositionReq(string userId, bool promote)
  {
    MsgAllianceRepositionReq repositionReq = new MsgAllianceRepositionReq();
    repositionReq.userId = userId;
    repositionReq.promote = promote;
    MessageBody body = new MessageBody();
    body.allianceRepositionReq = repositionReq;
    ONetworkClient.Instance.RequestServer(MessageId.MSG_ALLIANCE_REPOSITION_REQ, body);
  }

  public static void SendAllianceApplicationsReq()
  {
    ONetworkClient.Instance.RequestServer(MessageId.MSG_ALLIANCE_APPLICATIONS_REQ, null);
  }

  /// <summary>
  /// The reply adds a member only when the request was accepted and the server sent member data.
  /// </summary>
  public static void SendAllianceApplicationOpReq(string userId, bool accepted)
  {
    MsgAllianceApplicationOpReq applicationOpReq = new MsgAllianceApplicationOpReq();
    applicationOpReq.userId = userId;
    applicationOpReq.accepted = accepted;
    MessageBody body = new MessageBody();
    body.allianceApplicationOpReq = applicationOpReq;
    ONetworkClient.Instance.RequestServer(MessageId.MSG_ALLIANCE_APPLICATION_OP_REQ, body);
  }

  /// <summary>
  /// Every setting is written on each call, so callers pass the full current set of settings, not
  /// only the ones that changed.
  /// </summary>
  public static void SendAllianceChangeSettingReq(AllianceType type, int logo, string country, int levelReq, int ratingReq, string declaration, string notice)
  {
    MsgAllianceChangeSettingReq changeSettingReq = new MsgAllianceChangeSettingReq();
    changeSettingReq.type = type;
    changeSettingReq.logo = logo;
    changeSettingReq.levelReq = levelReq;
    changeSettingReq.ratingReq = ratingReq;
    changeSettingReq.country = country;
    changeSettingReq.declaration = declaration;
    changeSettingReq.notice = notice;
    MessageBody body = new MessageBody();
    body.allianceChangeSettingReq = changeSettingReq;
    ONetworkClient.Instance.RequestServer(MessageId.MSG_ALLIANCE_CHANGE_SETTING_REQ, body);
  }

  public static void SendAllianceGroupMailReq(string title, string text)
  {
    MsgAllianceGroupMailReq groupMailReq = new MsgAllianceGroupMailReq();
    groupMailReq.title = title;
    groupMailReq.text = text;
    MessageBody body = new MessageBody();
    body.allianceGroupMailReq = groupMailReq;
    ONetworkClient.Instance.RequestServer(MessageId.MSG_ALLIANCE_GROUP_MAIL_REQ, body);
  }

  public static void SendAllianceGuardiansReq()
  {
    ONetworkClient.Instance.RequestServer(MessageId.MSG_ALLIANCE_GUARDIANS_REQ, null);
  }

  /// <summary>
  /// The reply handler uses the index the server returns, not this argument.
  /// </summary>
  public static void SendAllianceGuardianDispatchReq(int index, string heroId)
  {
    MsgAllianceGuardianDispatchReq guardianDispatchReq = new MsgAllianceGuardianDispatchReq();
    guardianDispatchReq.index = index;
    guardianDispatchReq.heroId = heroId;
    MessageBody body = new MessageBody();
    body.allianceGuardianDispatchReq = guardianDispatchReq;
    ONetworkClient.Instance.RequestServer(MessageId.MSG_ALLIANCE_GUARDIAN_DISPATCH_REQ, body);
  }

  public static void SendAllianceGuardianRecallReq(string heroId)
  {
    MsgAllianceGuardianRecallReq guardianRecallReq = new MsgAllianceGuardianRecallReq();
    guardianRecallReq.heroId = heroId;
    MessageBody body = new MessageBody();
    body.allianceGuardianRecallReq = guardianRecallReq;
    ONetworkClient.Instance.RequestServer(MessageId.MSG_ALLIANCE_GUARDIAN_RECALL_REQ, body);
  }

  public static void SendAllianceGuardiansHireableReq(BattleMode mode)
  {
    MsgAllianceGuardiansHireableReq guardiansHireableReq = new MsgAllianceGuardiansHireableReq();
    guardiansHireableReq.mode = mode;
    MessageBody body = new MessageBody();
    body.allianceGuardiansHireableReq = guardiansHireableReq;
    ONetworkClient.Instance.RequestServer(MessageId.MSG_ALLIANCE_GUARDIANS_HIREABLE_REQ, body);
  }

  public static void SendAllianceRaidsBriefReq()
  {
    ONetworkClient.Instance.RequestServer(MessageId.MSG_ALLIANCE_RAIDS_BRIEF_REQ, null);
  }

  public static void SendAllianceRaidsChapterDetailReq(int chapter)
  {
    MsgAllianceRaidsChapterDetailReq raidsChapterDetailReq = new MsgAllianceRaidsChapterDetailReq();
    raidsChapterDetailReq.chapter = chapter;
    MessageBody body = new MessageBody();
    body.allianceRaidsChapterDetailReq = raidsChapterDetailReq;
    ONetworkClient.Instance.RequestServer(MessageId.MSG_ALLIANCE_RAIDS_CHAPTER_DETAIL_REQ, body);
  }

  public static void SendAllianceRaidsLootDetailReq(int chapter)
  {
    MsgAllianceRaidsLootDetailReq lootDetailReq = new MsgAllianceRaidsLootDetailReq();
    lootDetailReq.chapter = chapter;
    MessageBody body = new MessageBody();
    body.allianceRaidsLootDetailReq = lootDetailReq;
    ONetworkClient.Instance.RequestServer(MessageId.MSG_ALLIANCE_RAIDS_LOOT_DETAIL_REQ, body);
  }

  /// <summary>
  /// The request flag is sent as given. The reply replaces the local request queue as a whole.
  /// </summary>
  public static void SendAllianceRaidsLootRequestReq(int chapter, string item, bool request)
  {
    MsgAllianceRaidsLootRequestReq lootRequestReq = new MsgAllianceRaidsLootRequestReq();
    lootRequestReq.chapter = chapter;
    lootRequestReq.item = item;
    lootRequestReq.request = request;
    MessageBody body = new MessageBody();
    body.allianceRaidsLootRequestReq = lootRequestReq;
    ONetworkClient.Instance.RequestServer(MessageId.MSG_ALLIANCE_RAIDS_LOOT_REQUEST_REQ, body);
  }

  /// <summary>
  /// The reset reply is applied through the same UpdateRaidsChapter call as the chapter-detail
  /// reply.
  /// </summary>
  public static void SendAllianceRaidsChapterResetReq(int chapter)
  {
    MsgAllianceRaidsChapterResetReq raidsChapterResetReq = new MsgAllianceRaidsChapterResetReq();
    raidsChapterResetReq.chapter = chapter;
    MessageBody body = new MessageBody();
    body.allianceRaidsChapterResetReq = raidsChapterResetReq;
    ONetworkClient.Instance.RequestServer(MessageId.MSG_ALLIANCE_RAIDS_CHAPTER_RESET_REQ, body);
  }

  /// <summary>
  /// Assumes rsp.alliance is not null. It sets the player's guild id and name first, then logs
  /// analytics, switches screens if needed, and applies the guild details last.
  /// </summary>
  public static void HandleAllianceCreateRsp(MsgAllianceCreateRsp rsp)
  {
    PlayerMgr.Instance.GetLocalPlayer().allianceId = rsp.alliance.allianceId;
    PlayerMgr.Instance.GetLocalPlayer().allianceName = rsp.alliance.name;
    BIEventHelper biEventCopy = OBi.CreatBIEvent();
    biEventCopy.AddValue("ref", "alliance_id", rsp.alliance.allianceId.ToString());
    OBi.TraceEvent("DaWang_CreateAlliance", biEventCopy);
    // Leaves the find screen for the guild main screen. On any other screen, only the data is
    // updated.
    if (GameUI.CurrentScreen == "AllianceJoin")
    {
      ClientContext.Instance.SwitchOut(ContextNodeType.None);
      AllianceMgr.Instance.OpenAllianceMain("screen_alliance_main");
    }
    AllianceMgr.Instance.UpdateAllianceDetails(rsp.alliance);
  }

  public static void HandleAllianceFindRsp(MsgAllianceFindRsp rsp)
  {
    AllianceMgr.Instance.UpdateSearchResult(rsp.alliance);
  }

  /// <summary>
  /// ERROR_ALLIANCE_NOT_FOUND closes the find screen if it is shown and opens the guild main
  /// screen. For every other code, the list is applied first, even on failure.
  /// </summary>
  public static void HandleAllianceListRsp(MsgAllianceListRsp rsp, ErrorCode err)
  {
    if (err == ErrorCode.ALLIANCE_CANT_FIND)
    {
      if (GameUI.CurrentScreen == "AllianceJoin")
      {
        AllianceMgr.Instance.Close();
        ClientContext.Instance.SwitchOut(ContextNodeType.None);
      }
      AllianceMgr.Instance.OpenAllianceMain(string.Empty);
    }
    else
    {
      AllianceMgr.Instance.UpdateAlliances(rsp.alliances);
      // ErrorCode is compared with the literal 0, which stands for success. Any other code falls
      // through to the error message.
      if (err == 0)
        return;
      // The text key is built from the enum's name, because string.Format prints an enum by name.
      // For example, ERROR_ALLIANCE_NOT_JOINED gives
      // "IDS_STRING_FAILED(ERROR_ALLIANCE_NOT_JOINED)".
      GameUI.Message(UIUtility.GetLocal(string.Format("IDS_STRING_FAILED({0})", err), false), GameUI.MessageType.Error);
    }
  }

  /// <summary>
  /// The analytics event reads the guild id before the next lines reset it to 0. Moving the reset
  /// above the event would log 0.
  /// </summary>
  public static void HandleAllianceDismissRsp()
  {
    BIEventHelper biEventCopy = OBi.CreatBIEvent();
    biEventCopy.AddValue("ref", "alliance_id", PlayerMgr.Instance.GetLocalPlayer().allianceId.ToString());
    OBi.TraceEvent("DaWang_ExitAlliance", biEventCopy);
    PlayerMgr.Instance.GetLocalPlayer().allianceId = 0L;
    PlayerMgr.Instance.GetLocalPlayer().allianceName = string.Empty;
    AllianceMgr.Instance.TurnBack();
  }

  /// <summary>
  /// A null rsp.alliance means the join is pending, so only that guild's entry is flagged with
  /// true. Otherwise the player has joined: screens switch, the local guild id and name are set,
  /// the details are applied and an event is logged.
  /// </summary>
  public static void HandleAllianceJoinRsp(MsgAllianceJoinRsp rsp)
  {
    if (rsp.alliance == null)
      AllianceMgr.Instance.UpdateAlliance(rsp.allianceId, true);
    else
    {
      // Closes the find screen only when it is the current screen, then opens the guild main
      // screen.
      if (GameUI.CurrentScreen == "AllianceJoin")
      {
        AllianceMgr.Instance.Close();
        ClientContext.Instance.SwitchOut(ContextNodeType.None);
      }
      AllianceMgr.Instance.OpenAllianceMain(string.Empty);
      PlayerMgr.Instance.GetLocalPlayer().allianceId = rsp.alliance.allianceId;
      PlayerMgr.Instance.GetLocalPlayer().allianceName = rsp.alliance.name;
      AllianceMgr.Instance.UpdateAllianceDetails(rsp.alliance);
      BIEventHelper biEventCopy = OBi.CreatBIEvent();
      biEventCopy.AddValue("ref", "alliance_id", rsp.alliance.allianceId.ToString());
      OBi.TraceEvent("DaWang_CreateAlliance", biEventCopy);
    }
  }

  public static void HandleAllianceWithdrawRsp(MsgAllianceWithdrawRsp rsp)
  {
    AllianceMgr.Instance.UpdateAlliance(rsp.allianceId, false);
  }

  /// <summary>
  /// Clears the local membership before closing the guild screens and calling LeaveRsp.
  /// </summary>
  public static void HandleAllianceQuitRsp()
  {
    PlayerMgr.Instance.GetLocalPlayer().allianceId = 0L;
    PlayerMgr.Instance.GetLocalPlayer().allianceName = string.Empty;
    AllianceMgr.Instance.Close();
    AllianceMgr.Instance.LeaveRsp();
  }

  /// <summary>
  /// ERROR_ALLIANCE_NOT_JOINED means the player has no guild. Any open join screen is closed, a new
  /// join screen opens and a list request is sent, so HandleAllianceListRsp fills it.
  /// </summary>
  public static void HandleAllianceDetailRsp(MsgAllianceDetailRsp rsp, ErrorCode err)
  {
    if (err == ErrorCode.ALLIANCE_NOT_MEMBER)
    {
      if (GameUI.CurrentScreen == "AllianceJoin")
      {
        AllianceMgr.Instance.Close();
        ClientContext.Instance.SwitchOut(ContextNodeType.None);
      }
      AllianceMgr.Instance.OpenAlliancejoin(string.Empty);
      AllianceMessage.SendAllianceListReq();
    }
    else
    {
      // For any code other than not-joined, rsp.alliance is applied even when the code reports a
      // failure. The error message follows.
      AllianceMgr.Instance.UpdateAllianceDetails(rsp.alliance);
      if (err == 0)
        return;
      GameUI.Message(UIUtility.GetLocal(string.Format("IDS_STRING_FAILED({0})", err), false), GameUI.MessageType.Error);
    }
  }

  /// <summary>
  /// Removes the member on the client only, using the userId the server confirmed.
  /// </summary>
  public static void HandleAllianceKickRsp(MsgAllianceKickRsp rsp)
  {
    AllianceMgr.Instance.KickMemberLocal(rsp.userId);
  }

  public static void HanldeAllianceRepositionRsp(MsgAllianceRepositionRsp rsp)
  {
    AllianceMgr.Instance.UpdateMemberPosition(rsp.userId, rsp.newPosition);
  }

  /// <summary>
  /// Replaces the local application list with the server's list.
  /// </summary>
  public static void HandleAllianceApplicationsRsp(MsgAllianceApplicationsRsp rsp)
  {
    AllianceMgr.Instance.UpdateApplications(rsp.applications);
  }

  /// <summary>
  /// The application entry is always updated with the accepted flag. A member is added only when
  /// the request was accepted and member data is present.
  /// </summary>
  public static void HandleAllianceApplicationOpRsp(MsgAllianceApplicationOpRsp rsp)
  {
    AllianceMgr.Instance.UpdateAppilcation(rsp.userId, rsp.accepted);
    if (!rsp.accepted || rsp.member == null)
      return;
    AllianceMgr.Instance.AddMember(rsp.member);
  }

  public static void HandleAllianceChangeSettingRsp(MsgAllianceChangeSettingRsp rsp)
  {
    AllianceMgr.Instance.UpdateSetting(rsp);
  }

  /// <summary>
  /// The group mail reply changes no local state.
  /// </summary>
  public static void HandleAllianceGroupMailRsp()
  {
  }

  public static void HandleAllianceGuardiansRsp(MsgAllianceGuardiansRsp rsp)
  {
    AllianceMgr.Instance.UpdateGuardians(rsp.guardians);
  }

  /// <summary>
  /// Places the returned guardian in the slot at the index the server returned.
  /// </summary>
  public static void HandleAllianceGuardianDispatchRsp(MsgAllianceGuardianDispatchRsp rsp)
  {
    AllianceMgr.Instance.DispatchGuaridan(rsp.index, rsp.guardian);
  }

  public static void HandleAllianceGuardianRecallRsp(MsgAllianceGuardianRecallRsp rsp)
  {
    AllianceMgr.Instance.RecallGuardian(rsp.heroId);
  }

  /// <summary>
  /// The mode of the request is not echoed back. Only the returned guardians are stored.
  /// </summary>
  public static void HandleAllianceGuardiansHireableRsp(MsgAllianceGuardiansHireableRsp rsp)
  {
    AllianceMgr.Instance.UpdateGuardianHireable(rsp.guardians);
  }

  /// <summary>
  /// Stores the point total on AllianceMgr, then replaces the local chapter list.
  /// </summary>
  public static void HandleAllianceRaidsBriefRsp(MsgAllianceRaidsBriefRsp rsp)
  {
    AllianceMgr.Instance.alliancePoint = rsp.alliancePoint;
    AllianceMgr.Instance.UpdateRaidsChapters(rsp.chapters);
  }

  public static void HandleAllianceRaidsChapterDetailRsp(MsgAllianceRaidsChapterDetailRsp rsp)
  {
    AllianceMgr.Instance.UpdateRaidsChapter(rsp.chapter);
  }

  /// <summary>
  /// The reply carries no loot: the loot list is read from the open chapter, and the loot dialog
  /// draws it now.
  /// </summary>
  public static void HandleAllianceRaidsLootDetailRsp(MsgAllianceRaidsLootDetailRsp rsp)
  {
    CampaignMapSnapshot.Instance.RaidsRequestUpdate(null);
  }

  public static void HandleAllianceRaidsLootRequestRsp(MsgAllianceRaidsLootRequestRsp rsp)
  {
    AllianceMgr.Instance.UpdateRaidsRequestQueue(rsp.queue);
  }

  /// <summary>
  /// A reset returns the chapter's new state, which is applied the same way as a chapter-detail
  /// reply.
  /// </summary>
  public static void HandleAllianceRaidsChapterResetRsp(MsgAllianceRaidsChapterResetRsp rsp)
  {
    AllianceMgr.Instance.UpdateRaidsChapter(rsp.chapter);
  }
}
