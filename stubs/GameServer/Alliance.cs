// Stand-in for the game's server: the alliance part. It keeps the alliances the one player creates,
// their members, settings and applications, and the player's guardians, and answers each
// MSG_ALLIANCE_*_REQ from them. No game rules are computed: raids replies carry state at defaults,
// or what the request names.
using System;
using System.Collections.Generic;
using System.Linq;
using net.velmevel.proto;

namespace GameServer
{
    public sealed class AllianceState
    {
        readonly List<AllianceDetail> m_alliances = new List<AllianceDetail>();
        long m_lastId;
        readonly Dictionary<long, List<AllianceApplicationInfo>> m_applications = new Dictionary<long, List<AllianceApplicationInfo>>();
        // The player's guardian slots, by index; a recalled guardian leaves its slot empty.
        readonly List<AllianceGuardianInfo> m_guardians = new List<AllianceGuardianInfo>();

        // The error code of the last answer, for the reply's header: NONE, or why the request was
        // refused (the reply's body then holds the general answer).
        public ErrorCode Error { get; private set; }

        // The alliance that has the user among its members.
        AllianceDetail Of(string userId) => m_alliances.FirstOrDefault(a => a.members.Any(m => m.userId == userId));

        static AllianceBrief Brief(AllianceDetail a, bool applied) => new AllianceBrief
        {
            allianceId = a.allianceId, logo = a.logo, country = a.country, name = a.name, memberCount = a.members.Count,
            levelReq = a.levelReq, ratingReq = a.ratingReq, type = a.type, applied = applied, declaration = a.declaration,
        };

        List<AllianceApplicationInfo> Applications(long allianceId)
        {
            if (!m_applications.TryGetValue(allianceId, out var list))
                m_applications[allianceId] = list = new List<AllianceApplicationInfo>();
            return list;
        }

        // Answers an alliance request into the reply's body; false for any other request.
        public bool Answer(MsgProto req, MessageBody body, PlayerState player)
        {
            if (!req.header.id.ToString().StartsWith("MSG_ALLIANCE_"))
                return false;
            Server.GeneralReply(req, body);
            Error = Answer(req.header.id, req.body ?? new MessageBody(), body, player);
            return true;
        }

        ErrorCode Answer(MessageId id, MessageBody sent, MessageBody reply, PlayerState player)
        {
            AllianceDetail mine = Of(player.UserId);
            AllianceMember me = mine?.members.First(m => m.userId == player.UserId);
            if (me != null)
            {
                me.name = player.Name ?? "";
                me.portrait = player.Portrait;
                me.level = player.Level;
            }
            switch (id)
            {
                case MessageId.MSG_ALLIANCE_LIST_REQ:
                    reply.allianceListRsp.alliances = m_alliances.Select(a => Brief(a, Applications(a.allianceId).Any(p => p.userId == player.UserId))).ToList();
                    return ErrorCode.NONE;
                case MessageId.MSG_ALLIANCE_FIND_REQ:
                    AllianceDetail found = m_alliances.FirstOrDefault(a => a.name == sent.allianceFindReq.name);
                    reply.allianceFindRsp.alliance = found == null ? null : Brief(found, Applications(found.allianceId).Any(p => p.userId == player.UserId));
                    return ErrorCode.NONE;
                case MessageId.MSG_ALLIANCE_CREATE_REQ:
                    MsgAllianceCreateReq create = sent.allianceCreateReq;
                    if (mine != null)
                        return ErrorCode.ALLIANCE_ALREADY_IN;
                    if (m_alliances.Any(a => a.name == create.name))
                        return ErrorCode.ALLIANCE_ALREADY_EXIST;
                    mine = new AllianceDetail
                    {
                        allianceId = ++m_lastId, name = create.name, logo = create.logo,
                        country = create.country, type = create.type, declaration = create.declaration, notice = "",
                    };
                    mine.members.Add(new AllianceMember { userId = player.UserId, name = player.Name ?? "", portrait = player.Portrait, level = player.Level, position = AlliancePosition.AlliancePosLeader });
                    m_alliances.Add(mine);
                    reply.allianceCreateRsp.alliance = mine;
                    return ErrorCode.NONE;
                case MessageId.MSG_ALLIANCE_JOIN_REQ:
                case MessageId.MSG_ALLIANCE_WITHDRAW_REQ:
                    long allianceId = sent.allianceJoinReq?.allianceId ?? sent.allianceWithdrawReq.allianceId;
                    AllianceDetail other = m_alliances.FirstOrDefault(a => a.allianceId == allianceId);
                    if (other == null)
                        return ErrorCode.ALLIANCE_CANT_FIND;
                    List<AllianceApplicationInfo> applications = Applications(allianceId);
                    applications.RemoveAll(p => p.userId == player.UserId);
                    if (id == MessageId.MSG_ALLIANCE_WITHDRAW_REQ)
                        return ErrorCode.NONE;
                    if (mine != null)
                        return ErrorCode.ALLIANCE_ALREADY_IN;
                    // An open alliance takes the player at once; any other keeps the application,
                    // and the reply holds no alliance.
                    if (other.type == AllianceType.AT_OPEN)
                    {
                        other.members.Add(new AllianceMember { userId = player.UserId, name = player.Name ?? "", portrait = player.Portrait, level = player.Level, position = AlliancePosition.AlliancePosMember });
                        reply.allianceJoinRsp.alliance = other;
                    }
                    else
                    {
                        applications.Add(new AllianceApplicationInfo { userId = player.UserId, name = player.Name ?? "", portrait = player.Portrait, level = player.Level });
                        reply.allianceJoinRsp.alliance = null;
                    }
                    return ErrorCode.NONE;
            }
            // The rest ask about or change the player's own alliance; the guardians are the player's.
            if (mine == null && !id.ToString().Contains("GUARDIAN"))
                return ErrorCode.ALLIANCE_NOT_MEMBER;
            switch (id)
            {
                case MessageId.MSG_ALLIANCE_DETAIL_REQ:
                    reply.allianceDetailRsp.alliance = mine;
                    break;
                case MessageId.MSG_ALLIANCE_QUIT_REQ:
                    mine.members.Remove(me);
                    break;
                case MessageId.MSG_ALLIANCE_DISMISS_REQ:
                    m_alliances.Remove(mine);
                    m_applications.Remove(mine.allianceId);
                    break;
                case MessageId.MSG_ALLIANCE_KICK_REQ:
                    mine.members.RemoveAll(m => m.userId == sent.allianceKickReq.userId);
                    break;
                case MessageId.MSG_ALLIANCE_REPOSITION_REQ:
                    AllianceMember moved = mine.members.FirstOrDefault(m => m.userId == sent.allianceRepositionReq.userId);
                    if (moved == null)
                        return ErrorCode.ALLIANCE_NOT_MEMBER;
                    // One step up or down.
                    moved.position = (AlliancePosition)Math.Clamp((int)moved.position + (sent.allianceRepositionReq.promote ? 1 : -1), (int)AlliancePosition.AlliancePosMember, (int)AlliancePosition.AlliancePosLeader);
                    reply.allianceRepositionRsp.newPosition = moved.position;
                    break;
                case MessageId.MSG_ALLIANCE_APPLICATIONS_REQ:
                    reply.allianceApplicationsRsp.applications.AddRange(Applications(mine.allianceId));
                    break;
                case MessageId.MSG_ALLIANCE_APPLICATION_OP_REQ:
                    AllianceApplicationInfo application = Applications(mine.allianceId).FirstOrDefault(p => p.userId == sent.allianceApplicationOpReq.userId);
                    if (application == null)
                        return ErrorCode.ALLIANCE_APPLICATION_NOT_EXIST;
                    Applications(mine.allianceId).Remove(application);
                    if (sent.allianceApplicationOpReq.accepted)
                    {
                        var member = new AllianceMember { userId = application.userId, name = application.name, portrait = application.portrait, level = application.level, position = AlliancePosition.AlliancePosMember };
                        mine.members.Add(member);
                        reply.allianceApplicationOpRsp.member = member;
                    }
                    break;
                case MessageId.MSG_ALLIANCE_CHANGE_SETTING_REQ:
                    // The general reply carries back the settings sent; the alliance keeps them.
                    MsgAllianceChangeSettingRsp setting = reply.allianceChangeSettingRsp;
                    if (setting.typeSpecified) mine.type = setting.type;
                    if (setting.logoSpecified) mine.logo = setting.logo;
                    if (setting.countrySpecified) mine.country = setting.country;
                    if (setting.levelReqSpecified) mine.levelReq = setting.levelReq;
                    if (setting.ratingReqSpecified) mine.ratingReq = setting.ratingReq;
                    if (setting.declarationSpecified) mine.declaration = setting.declaration;
                    if (setting.noticeSpecified) mine.notice = setting.notice;
                    break;
                case MessageId.MSG_ALLIANCE_GROUP_MAIL_REQ:
                    // The mail goes to every member, the player among them.
                    player.AddMail(sent.allianceGroupMailReq.title, sent.allianceGroupMailReq.text);
                    break;
                case MessageId.MSG_ALLIANCE_GUARDIANS_REQ:
                    // The slots kept, and one empty slot to dispatch to.
                    reply.allianceGuardiansRsp.guardians.ownGuardians.AddRange(m_guardians);
                    reply.allianceGuardiansRsp.guardians.ownGuardians.Add(new AllianceGuardianInfo());
                    break;
                case MessageId.MSG_ALLIANCE_GUARDIAN_DISPATCH_REQ:
                    MsgAllianceGuardianDispatchReq dispatch = sent.allianceGuardianDispatchReq;
                    while (m_guardians.Count <= dispatch.index)
                        m_guardians.Add(new AllianceGuardianInfo());
                    m_guardians[dispatch.index] = new AllianceGuardianInfo { hero = new HeroInfo { id = dispatch.heroId }, time = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() };
                    reply.allianceGuardianDispatchRsp.guardian = m_guardians[dispatch.index];
                    break;
                case MessageId.MSG_ALLIANCE_GUARDIAN_RECALL_REQ:
                    int slot = m_guardians.FindIndex(g => g.hero?.id == sent.allianceGuardianRecallReq.heroId);
                    if (slot < 0)
                        return ErrorCode.ALLIANCE_GUARDIAN_NOT_FOUND;
                    m_guardians[slot] = new AllianceGuardianInfo();
                    break;
                case MessageId.MSG_ALLIANCE_RAIDS_BRIEF_REQ:
                    // The request names no chapter: the first, at its defaults.
                    reply.allianceRaidsBriefRsp.chapters.Add(new AllianceRaidsChapterBrief { chapter = 1 });
                    break;
                case MessageId.MSG_ALLIANCE_RAIDS_CHAPTER_DETAIL_REQ:
                    reply.allianceRaidsChapterDetailRsp.chapter.chapter = sent.allianceRaidsChapterDetailReq.chapter;
                    break;
                case MessageId.MSG_ALLIANCE_RAIDS_CHAPTER_RESET_REQ:
                    reply.allianceRaidsChapterResetRsp.chapter.chapter = sent.allianceRaidsChapterResetReq.chapter;
                    break;
                case MessageId.MSG_ALLIANCE_RAIDS_LOOT_REQUEST_REQ:
                    MsgAllianceRaidsLootRequestReq loot = sent.allianceRaidsLootRequestReq;
                    reply.allianceRaidsLootRequestRsp.queue.itemId = loot.item;
                    if (loot.request)
                        reply.allianceRaidsLootRequestRsp.queue.userIds.Add(player.UserId);
                    break;
            }
            return ErrorCode.NONE;
        }

        // The player's alliance in the player data.
        public void Fill(MsgPlayerDataRsp rsp)
        {
            AllianceDetail mine = Of(rsp.userId);
            rsp.allianceId = mine?.allianceId ?? 0;
            rsp.allianceName = mine?.name ?? "";
        }
    }
}
