// Stand-in for the game's server: a plain HTTP server on 127.0.0.1 that the client logs in to and
// sends its requests to. It keeps one player's state in memory.
//
//   GameServer [port]   the port is the argument, else the one in serverAddr of the game's
//                       builtin_config.txt (copied beside this program), else 18080.
//
//   GET  .../open?user=&appId=&appVersion=&configVersion=&platform=&addonVersion=
//        the login: JSON {code, id, sessionId, file}; code "0000" is success.
//   GET  /version/<platform>?v=   the version check: JSON {a: latest client version, b: update link}.
//   POST .../service.do           a MsgProto (EvnoRia); the answer is a MsgSet with the request's
//        messageIndex, holding the reply to the request (id ..._REQ answered by ..._RSP), or no
//        message for a request this server keeps no state for.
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
            var server = new Server();
            while (listener.IsListening)
            {
                HttpListenerContext context = listener.GetContext();
                try
                {
                    server.Serve(context);
                }
                catch (Exception e)
                {
                    Console.WriteLine("error: " + e);
                    context.Response.StatusCode = 500;
                }
                context.Response.Close();
            }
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

    public sealed class Server
    {
        // The client version this server expects, and where an older client is sent to update.
        public string LatestClientVersion = Environment.GetEnvironmentVariable("GAME_CLIENT_VERSION") ?? "1.0";
        public string UpdateLink = "OAppStore";

        readonly PlayerState m_player = new PlayerState();
        readonly AllianceState m_alliance = new AllianceState();
        string m_sessionId;

        public void Serve(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            string path = request.Url.AbsolutePath;
            if (request.HttpMethod == "GET" && path.EndsWith("/open"))
                WriteJson(context, Login(request.QueryString["user"], request.QueryString["configVersion"]));
            else if (request.HttpMethod == "GET" && path.StartsWith("/version/"))
                WriteJson(context, new Dictionary<string, string> { ["a"] = LatestClientVersion, ["b"] = UpdateLink });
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
            var header = new MessageHeader { id = ReplyId(req.header.id) };
            var reply = new MsgProto { header = header, body = new MessageBody() };
            if (m_sessionId == null || req.header.sessionid != m_sessionId || req.header.userid != m_player.UserId)
                header.err = ErrorCode.SESSION_EXP;
            else if (m_alliance.Answer(req, reply.body, m_player))
            {
                set.messages.Add(reply);
                return set;
            }
            else
                switch (req.header.id)
                {
                    case MessageId.MSG_PLAYER_DATA_REQ:
                    case MessageId.MSG_PLAYER_DATA_RSP:
                        reply.body.playerDataRsp = m_player.Data(req.body?.playerDataReq);
                        m_alliance.Fill(reply.body.playerDataRsp);
                        break;
                    case MessageId.MSG_MANOR_ENTER_REQ:
                    case MessageId.MSG_MANOR_ENTER_RSP:
                        reply.body.manorEnterRsp = m_player.Manor();
                        break;
                    default:
                        // Nothing here keeps state for it: the set holds no reply, only the index.
                        Console.WriteLine("no state for " + req.header.id + ", nothing to answer");
                        return set;
                }
            set.messages.Add(reply);
            return set;
        }

        // The reply to X_REQ is X_RSP where there is one; otherwise the request's own id.
        static MessageId ReplyId(MessageId id)
        {
            string name = id.ToString();
            return name.EndsWith("_REQ") && Enum.TryParse(name.Substring(0, name.Length - 4) + "_RSP", out MessageId rsp) ? rsp : id;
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
                portrait = "",
                gemCurrency = Gems,
                defenders = new DefenderInfo(),
                pvpTicketProductTime = now,
                foodProductTime = now,
                fortuneTellerLootStr = "",
                serverTime = now,
                timeZoneOffset = TimeZoneOffset,
            };
            rsp.resources.AddRange(Resources);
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
