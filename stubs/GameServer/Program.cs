// Stand-in for the game's server: a plain HTTP server on 127.0.0.1 that the client logs in to and
// sends its requests to. It keeps one player's state in memory.
//
//   GameServer [port]   the port is the argument, else the one in serverAddr of the game's
//                       builtin_config.txt (copied beside this program), else 18080.
//
//   GET  .../open?user=&appId=&appVersion=&configVersion=&platform=&addonVersion=
//        the login: JSON {code, id, sessionId, file}; code "0000" is success.
//   GET  /version/<platform>?v=   the version check: JSON {a: latest client version, b: update link}.
//   GET  .../GM?gmCmd=&gmParam=   a GM command: an HTML page the client reads as done.
//   POST .../service.do           a MsgProto (EvnoRia); the answer is a MsgSet with the request's
//        messageIndex, holding the reply to the request: the general answer (Replies.cs) with
//        the player's kept state (PlayerState), or the alliance's (Alliance.cs); player data is
//        followed by the tutorial's lesson update.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json;
using net.velmevel.proto;

namespace GameServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : ConfiguredPort();
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("Game server listening on http://127.0.0.1:" + port + "/");
            new Server().Run(listener);
            return 0;
        }

        // The port of serverAddr in the game's built-in configuration, the address the client calls.
        static int ConfiguredPort()
        {
            string config = Path.Combine(AppContext.BaseDirectory, "builtin_config.txt");
            string addr = File.Exists(config)
                ? File.ReadAllLines(config).Where(l => l.StartsWith("serverAddr=")).Select(l => l.Substring(11)).FirstOrDefault()
                : null;
            return addr != null ? new Uri(addr).Port : 18080;
        }
    }

    public sealed partial class Server
    {
        // The client version this server expects, and where an older client is sent to update.
        public string LatestClientVersion = Environment.GetEnvironmentVariable("GAME_CLIENT_VERSION") ?? "1.0";
        public string UpdateLink = "OAppStore";

        readonly PlayerState m_player = new PlayerState();
        readonly AllianceState m_alliance = new AllianceState();
        string m_sessionId;

        // Answers the listener's requests, one at a time, until it is stopped.
        public void Run(HttpListener listener)
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (HttpListenerException)
                {
                    break;
                }
                try
                {
                    try
                    {
                        Serve(context);
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine("error: " + e);
                        context.Response.StatusCode = 500;
                    }
                    context.Response.Close();
                }
                catch (ObjectDisposedException)
                {
                    // Stopped while answering: the listener took the answer with it.
                    break;
                }
            }
        }

        public void Serve(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            string path = request.Url.AbsolutePath;
            if (request.HttpMethod == "GET" && path.EndsWith("/open"))
                WriteJson(context, Login(request.QueryString["user"], request.QueryString["configVersion"]));
            else if (request.HttpMethod == "GET" && path.StartsWith("/version/"))
                WriteJson(context, new Dictionary<string, string> { ["a"] = LatestClientVersion, ["b"] = UpdateLink });
            else if (request.HttpMethod == "GET" && path.EndsWith("/GM"))
            {
                // A GM command changes nothing here; the client reads a page whose body holds
                // neither "error" nor "invalid" as done.
                byte[] page = Encoding.UTF8.GetBytes("<html><body>done: " + request.QueryString["gmCmd"] + "</body></html>");
                context.Response.ContentType = "text/html";
                context.Response.OutputStream.Write(page, 0, page.Length);
            }
            else if (request.HttpMethod == "POST" && path.EndsWith("/service.do"))
            {
                var body = new MemoryStream();
                request.InputStream.CopyTo(body);
                body.Position = 0;
                var req = (MsgProto)new EvnoRia().Deserialize(body, null, typeof(MsgProto));
                var output = new MemoryStream();
                new EvnoRia().Serialize(output, Answer(req));
                context.Response.ContentType = "application/octet-stream";
                context.Response.OutputStream.Write(output.ToArray(), 0, (int)output.Length);
            }
            else
                context.Response.StatusCode = 404;
            Console.WriteLine(request.HttpMethod + " " + request.Url.PathAndQuery + " -> " + context.Response.StatusCode);
        }

        static void WriteJson(HttpListenerContext context, object value)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(JsonSerializer.Serialize(value));
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
        }

        // A login opens a new session for the one player; the first login names it.
        public Dictionary<string, string> Login(string user, string configVersion)
        {
            if (string.IsNullOrEmpty(user))
                return new Dictionary<string, string> { ["code"] = "1001" };
            if (m_player.Name == null)
                m_player.Name = user;
            m_sessionId = Guid.NewGuid().ToString("N");
            return new Dictionary<string, string>
            {
                ["code"] = "0000",
                ["id"] = m_player.UserId,
                ["sessionId"] = m_sessionId,
                // The configuration the client runs with is the one this server serves.
                ["file"] = configVersion ?? "",
            };
        }

        public MsgSet Answer(MsgProto req)
        {
            var set = new MsgSet { messageIndex = req.header.messageIndex };
            MessageId? id = ReplyId(req.header.id);
            if (id == null)
                return set;
            var header = new MessageHeader { id = id.Value };
            var reply = new MsgProto { header = header, body = new MessageBody() };
            if (m_sessionId == null || req.header.sessionid != m_sessionId || req.header.userid != m_player.UserId)
                header.err = ErrorCode.SESSION_EXP;
            else if (m_alliance.Answer(req, reply.body, m_player))
            {
                if (m_alliance.Error != ErrorCode.NONE)
                    header.err = m_alliance.Error;
                set.messages.Add(reply);
                return set;
            }
            else
            {
                GeneralReply(req, reply.body);
                ErrorCode err = m_player.Answer(req, reply.body);
                if (err != ErrorCode.NONE)
                    header.err = err;
                if (reply.body.playerDataRsp != null)
                {
                    m_alliance.Fill(reply.body.playerDataRsp);
                    // The lessons completed follow the player data, as the tutorial's handler reads them.
                    set.messages.Add(reply);
                    reply = new MsgProto { header = new MessageHeader { id = MessageId.MSG_TUTORIAL_LESSON_UPDATE }, body = new MessageBody { tutorialLessonUpdate = m_player.Lessons() } };
                }
                if (reply.body.rtmInfoRsp != null)
                {
                    // Where the chat server stand-in listens: its own port setting.
                    MsgRtmInfoRsp chat = reply.body.rtmInfoRsp;
                    chat.host = "127.0.0.1";
                    chat.port = int.TryParse(Environment.GetEnvironmentVariable("CHAT_SERVER_PORT"), out int port) ? port : 7031;
                    chat.projectId = 1;
                    chat.projectKey = "local";
                    chat.authToken = m_sessionId;
                }
            }
            set.messages.Add(reply);
            return set;
        }
    }

    // The one player this server keeps.
    public sealed class PlayerState
    {
        public readonly string UserId = "1";
        public string Name;
        public int Level = 1;
        public int Exp;
        public int Gems;
        // Indexed by ResourceType, as the client reads them.
        public readonly int[] Resources = new int[(int)ResourceType.ResEnd];
        public int TimeZoneOffset;
        public readonly Dictionary<BuildingType, bool> Buildings =
            Enum.GetValues<BuildingType>().Where(t => t != BuildingType.BUILDING_NONE).ToDictionary(t => t, t => t != BuildingType.BUILDING_CASTLE);

        // The day of the last daily reward claimed; a new player never claimed one: the epoch's day.
        ODate m_dailyClaimDate = Day(DateTime.UnixEpoch);
        // The tutorial lessons completed, with the day of their completion.
        readonly Dictionary<string, ODate> m_lessonsCompleted = new Dictionary<string, ODate>();

        // What the player sets.
        public string Portrait = "";
        public int WorldChannel;
        public UserSettings Settings = new UserSettings();
        public MsgUserUpdateAccountInfoReq Account;
        // The mail sent to the player, and the mail it sent to others, kept for the player each is addressed to.
        public readonly List<Mail> Mails = new List<Mail>();
        readonly Dictionary<string, List<Mail>> m_mailsToOthers = new Dictionary<string, List<Mail>>();
        // The teams saved.
        public readonly List<MemBattleTeam> BattleTeams = new List<MemBattleTeam>();
        public DefenderInfo Defenders = new DefenderInfo();
        // The battles begun, and those the client ended with their replays.
        readonly Dictionary<long, MsgCombatInitReq> m_battles = new Dictionary<long, MsgCombatInitReq>();
        readonly List<MatchRecord> m_ended = new List<MatchRecord>();
        readonly Dictionary<long, MsgCombatCommandSet> m_replays = new Dictionary<long, MsgCombatCommandSet>();

        static long Now => DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();

        static ODate Day(DateTime time) => new ODate { year = time.Year, month = time.Month, day = time.Day };

        // Today in the player's time zone, the day the client counts in (OUtility.UserNow).
        ODate Today => Day(DateTime.UtcNow.AddSeconds(TimeZoneOffset));

        public Mail AddMail(string title, string text) => AddMail(Mails, title, text);

        Mail AddMail(List<Mail> box, string title, string text)
        {
            var mail = new Mail { mailId = box.Count == 0 ? 1 : box.Max(m => m.mailId) + 1, senderId = UserId, sender = Name, icon = Portrait, title = title, text = text, sendTime = Now };
            box.Add(mail);
            return mail;
        }

        // The lessons completed, as the tutorial's update carries them.
        public MsgTutorialLessonUpdate Lessons()
        {
            var update = new MsgTutorialLessonUpdate();
            update.lessonList.AddRange(m_lessonsCompleted.Select(l => new MsgLessonInfo { lessonName = l.Key, lessonComplete = true, lessonEnabled = true, lastZoneDate = l.Value }));
            return update;
        }

        // Keeps what the request changes and puts the kept state in the general reply; an error
        // code refuses the request.
        public ErrorCode Answer(MsgProto req, MessageBody reply)
        {
            MessageBody body = req.body ?? new MessageBody();
            switch (req.header.id)
            {
                case MessageId.MSG_PLAYER_DATA_REQ:
                case MessageId.MSG_PLAYER_DATA_RSP:
                    reply.playerDataRsp = Data(body.playerDataReq);
                    break;
                case MessageId.MSG_MANOR_ENTER_REQ:
                case MessageId.MSG_MANOR_ENTER_RSP:
                    reply.manorEnterRsp = Manor();
                    break;
                case MessageId.MSG_PLAYER_SET_NAME_REQ:
                    Name = body.playerSetNameReq.name;
                    break;
                case MessageId.MSG_PLAYER_UPDATE_ICON_REQ:
                    Portrait = body.playerUpdateIconReq.iconStr;
                    break;
                case MessageId.MSG_PLAYER_UPDATE_TIME_ZONE_REQ:
                    TimeZoneOffset = body.playerUpdateTimeZoneReq.timeZone;
                    break;
                case MessageId.MSG_USER_OPTION_SETTINGS_CHANGE_REQ:
                    Settings = body.userOptionSettings.settings ?? new UserSettings();
                    break;
                case MessageId.MSG_USER_UPDATE_ACCOUNT_INFO_REQ:
                    Account = body.userUpdateAccountInfoReq;
                    break;
                case MessageId.MSG_QUERY_USER_INFO_BY_SNS_REQ:
                    if (Account != null && Account.platform == body.queryUserInfoBySnsReq.platform && Account.snsid == body.queryUserInfoBySnsReq.snsid)
                    {
                        reply.queryUserInfoBySnsRsp.userId = UserId;
                        reply.queryUserInfoBySnsRsp.name = Name;
                        reply.queryUserInfoBySnsRsp.level = Level;
                    }
                    break;
                case MessageId.MSG_ID_NAME_MAPPING_REQ:
                    if (body.idNameMappingReq.userIds.Contains(UserId))
                        reply.idNameMappingRsp.idnames.Add(new IdNameMapping { userId = UserId, userName = Name, level = Level });
                    break;
                case MessageId.MSG_CHANGE_WORLD_CHANNEL_REQ:
                    WorldChannel = body.changeWorldChannelReq.channel;
                    break;
                case MessageId.MSG_MAIL_SEND_REQ:
                    string to = body.mailSendReq.toUserId;
                    if (to == UserId)
                        AddMail(body.mailSendReq.title, body.mailSendReq.text);
                    else
                    {
                        if (!m_mailsToOthers.TryGetValue(to, out List<Mail> box))
                            m_mailsToOthers[to] = box = new List<Mail>();
                        AddMail(box, body.mailSendReq.title, body.mailSendReq.text);
                    }
                    break;
                case MessageId.MSG_MAIL_LIST_REQ:
                    reply.mailListRsp.mails.AddRange(Mails);
                    break;
                case MessageId.MSG_MAIL_OP_REQ:
                    Mail mail = Mails.FirstOrDefault(m => m.mailId == body.mailOpReq.mailId);
                    if (mail == null)
                        return ErrorCode.MAIL_NOT_FOUND;
                    // A claimed or deleted mail leaves the list, as it leaves the client's.
                    if (body.mailOpReq.op == MailOp.MAIL_READ)
                        mail.readed = true;
                    else
                        Mails.Remove(mail);
                    break;
                case MessageId.MSG_SAVE_BATTLE_TEAM_REQ:
                    MsgSaveBattleTeamReq team = body.saveBattleTeamReq;
                    BattleTeams.RemoveAll(t => t.type == team.type && t.secondaryType == team.secondaryType);
                    var saved = new MemBattleTeam { type = team.type };
                    if (team.secondaryTypeSpecified)
                        saved.secondaryType = team.secondaryType;
                    saved.heroes.AddRange(team.heroes);
                    BattleTeams.Add(saved);
                    break;
                case MessageId.MSG_SAVE_DEFENDER_TEAM_REQ:
                    Defenders = body.saveDefenderTeamReq.defenders ?? new DefenderInfo();
                    break;
                case MessageId.MSG_COMBAT_INIT_REQ:
                    long battleId = m_battles.Count + 1;
                    m_battles[battleId] = body.combatInitReq;
                    reply.combatInitRsp.battleId = battleId;
                    // A dungeon's battle is fought in its realm, named by the dungeon's id.
                    if (body.combatInitReq.mode == BattleMode.BATTLE_MODE_DUNGEON)
                        reply.combatInitRsp.realmId = body.combatInitReq.dungeonId;
                    break;
                case MessageId.MSG_COMBAT_END_REQ:
                    MsgCombatEndReq end = body.combatEndReq;
                    if (!m_battles.TryGetValue(end.battleId, out MsgCombatInitReq begun))
                        return ErrorCode.BATTLE_NOT_EXIST;
                    m_ended.RemoveAll(b => b.battleId == end.battleId);
                    m_ended.Add(new MatchRecord
                    {
                        battleId = end.battleId, opponentId = "", revengeId = "", score = end.score, endTime = Now, mode = begun.mode, result = end.result,
                        attacker = new BattleInfoPlayer { name = Name, icon = Portrait, level = Level }, defender = new BattleInfoPlayer(),
                    });
                    m_replays[end.battleId] = end.replayData ?? new MsgCombatCommandSet();
                    EndParts(begun, reply.combatEndRsp);
                    break;
                case MessageId.MSG_COMBAT_BATTLE_LIST_REQ:
                    reply.combatBattleListRsp.attackHistory.AddRange(m_ended);
                    break;
                case MessageId.MSG_PVP_HISTORY_REQ:
                    reply.pvpHistoryRsp.attackHistory.AddRange(m_ended);
                    break;
                case MessageId.MSG_COMBAT_REPLAY_REQ:
                case MessageId.MSG_COMBAT_REPLAY_SUMMARY_REQ:
                    long replayed = body.combatReplayReq?.battleId ?? body.combatReplaySummaryReq.battleId;
                    MatchRecord record = m_ended.FirstOrDefault(b => b.battleId == replayed);
                    if (record == null)
                        return ErrorCode.BATTLE_INFO_NOT_EXIST;
                    if (reply.combatReplayRsp != null)
                    {
                        reply.combatReplayRsp.replayData = m_replays[replayed];
                        reply.combatReplayRsp.replayInfo = record;
                    }
                    else
                        reply.combatReplaySummaryRsp.matchRecord = record;
                    break;
                case MessageId.MSG_CRUSADER_RESTART_REQ:
                    reply.crusaderNty.state = new Crusader();
                    break;
                case MessageId.MSG_DAILY_REWARD_REQ:
                    m_dailyClaimDate = Today;
                    reply.dailyRewardRsp.date = m_dailyClaimDate;
                    break;
                case MessageId.MSG_TUTORIAL_LESSON_COMPLETE:
                    m_lessonsCompleted[body.tutorialLessonComplete.lessonName] = Today;
                    break;
                case MessageId.MSG_TUTORIAL_RESET:
                    // The update clears every lesson kept.
                    reply.tutorialLessonUpdate.lessonList.AddRange(m_lessonsCompleted.Keys.Select(l => new MsgLessonInfo { lessonName = l, lessonEnabled = true }));
                    m_lessonsCompleted.Clear();
                    break;
                case MessageId.MSG_DUNGEON_QUERY_REQ:
                    reply.dungeonNty.dungeons.AddRange(body.dungeonQueryReq.open.Select(id => new Dungeon { defId = id }));
                    break;
                case MessageId.MSG_PREMIUM_SHOP_CONFIRM_REQ:
                    // The billing stand-in made no purchase to confirm.
                    return ErrorCode.PREMIUM_SHOP_BUY_CONDITION_NOT_LEGAL;
            }
            return ErrorCode.NONE;
        }

        // The end reply holds the part of the battle's own kind alone, as its init request named it:
        // a campaign's record, a crusade, the pvp sides, a dungeon and its realm's result.
        static void EndParts(MsgCombatInitReq begun, MsgCombatEndRsp rsp)
        {
            BattleMode mode = begun.mode;
            if (mode == BattleMode.BATTLE_MODE_CAMPAIGN)
                rsp.record.name = begun.campaignName;
            else
                rsp.record = null;
            if (mode != BattleMode.BATTLE_MODE_CRUSADER)
                rsp.crusader = null;
            if (mode != BattleMode.BATTLE_MODE_SIEGE && mode != BattleMode.BATTLE_MODE_TOURNAMENT)
            {
                rsp.pvpOpponent = rsp.pvpSelf = null;
                rsp.pvpSelfMini = null;
            }
            if (mode == BattleMode.BATTLE_MODE_DUNGEON)
                rsp.dungeon.defId = rsp.realmResult.dungeonDefId = begun.dungeonId;
            else
            {
                rsp.dungeon = null;
                rsp.realmResult = null;
            }
        }

        public MsgPlayerDataRsp Data(MsgPlayerDataReq req)
        {
            if (req != null)
                TimeZoneOffset = req.timeZoneOffset;
            int now = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            var rsp = new MsgPlayerDataRsp
            {
                userId = UserId,
                name = Name,
                exp = Exp,
                level = Level,
                portrait = Portrait,
                gemCurrency = Gems,
                settings = Settings,
                defenders = Defenders,
                worldChannel = WorldChannel,
                freeChest = new FreeChestSnapshot(),
                pvpTicketProductTime = now,
                foodProductTime = now,
                fortuneTellerLootStr = "",
                lastDailyLoginClaimDate = m_dailyClaimDate,
                serverTime = now,
                timeZoneOffset = TimeZoneOffset,
            };
            rsp.resources.AddRange(Resources);
            rsp.battleTeam.AddRange(BattleTeams);
            return rsp;
        }

        public MsgManorEnterRsp Manor()
        {
            var rsp = new MsgManorEnterRsp();
            rsp.buildings.AddRange(Buildings.Select(b => new BuildingInfo { type = b.Key, isLock = b.Value }));
            return rsp;
        }
    }
}
