// Stand-in for the chat service the game's RTM chat client talks to: its dispatch server and chat
// gateway in one small TCP server on 127.0.0.1. The port is the first argument, else the
// CHAT_SERVER_PORT environment variable, else 7031. Frames both ways are a 4-byte big-endian length
// and that many bytes of UTF-8 JSON; requests carry "op" and "seq", answers repeat the "seq", and
// messages the server hands on carry "push".
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading;

namespace ChatServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string setting = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("CHAT_SERVER_PORT");
            int port = 7031;
            if (!string.IsNullOrEmpty(setting) && !int.TryParse(setting, out port))
            {
                Console.Error.WriteLine("usage: ChatServer [port]");
                return 2;
            }
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            var chat = new Chat("127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
            Console.WriteLine("Chat server listening on " + chat.Endpoint);
            while (true)
            {
                TcpClient tcp = listener.AcceptTcpClient();
                var thread = new Thread(() => chat.Serve(new Connection(tcp)));
                thread.IsBackground = true;
                thread.Start();
            }
        }
    }

    public sealed class Connection
    {
        private readonly TcpClient m_tcp;
        private readonly NetworkStream m_stream;
        private readonly object m_writeLock = new object();

        public long Uid;

        public Connection(TcpClient tcp)
        {
            m_tcp = tcp;
            m_tcp.NoDelay = true;
            m_stream = tcp.GetStream();
        }

        /// <summary>
        /// The next frame, or null once the other side has gone.
        /// </summary>
        public JsonObject Read()
        {
            byte[] head = ReadExactly(4);
            if (head == null)
                return null;
            int len = (head[0] << 24) | (head[1] << 16) | (head[2] << 8) | head[3];
            byte[] body = len < 0 ? null : ReadExactly(len);
            if (body == null)
                return null;
            return JsonNode.Parse(Encoding.UTF8.GetString(body)) as JsonObject;
        }

        public void Write(JsonObject message)
        {
            byte[] body = Encoding.UTF8.GetBytes(message.ToJsonString());
            byte[] frame = new byte[4 + body.Length];
            frame[0] = (byte)(body.Length >> 24);
            frame[1] = (byte)(body.Length >> 16);
            frame[2] = (byte)(body.Length >> 8);
            frame[3] = (byte)body.Length;
            Buffer.BlockCopy(body, 0, frame, 4, body.Length);
            try
            {
                lock (m_writeLock)
                    m_stream.Write(frame, 0, frame.Length);
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException)
            {
                Close();
            }
        }

        public void Close()
        {
            m_tcp.Close();
        }

        private byte[] ReadExactly(int len)
        {
            var buf = new byte[len];
            try
            {
                m_stream.ReadExactly(buf, 0, len);
                return buf;
            }
            catch (Exception e) when (e is IOException || e is EndOfStreamException || e is ObjectDisposedException)
            {
                return null;
            }
        }
    }

    /// <summary>
    /// Who is online, the groups and their members, and every conversation's messages. A player's
    /// messages are unread until they were handed on to the player or the player fetched the history.
    /// </summary>
    public sealed class Chat
    {
        private const byte P2P = 1;
        private const byte GROUP = 2;
        private const int KEPT_MESSAGES = 200;

        private sealed class Message
        {
            public byte Mtype;
            public long From;
            public string Body;
            public long Mid;
            public long Time;
        }

        private sealed class Conversation
        {
            public byte Type;
            public long A, B;
            public readonly List<Message> Kept = new List<Message>();
            public long Total;
        }

        private readonly object m_lock = new object();
        private readonly Dictionary<long, Connection> m_online = new Dictionary<long, Connection>();
        private readonly Dictionary<long, HashSet<long>> m_groups = new Dictionary<long, HashSet<long>>();
        private readonly Dictionary<string, Conversation> m_conversations = new Dictionary<string, Conversation>();
        private readonly Dictionary<(long, string), long> m_read = new Dictionary<(long, string), long>();
        private long m_lastMid;

        public Chat(string endpoint)
        {
            Endpoint = endpoint;
        }

        public string Endpoint { get; }

        public void Serve(Connection conn)
        {
            try
            {
                JsonObject request;
                while ((request = conn.Read()) != null)
                {
                    var pushes = new List<(Connection, JsonObject)>();
                    JsonObject answer;
                    lock (m_lock)
                        answer = Handle(conn, request, pushes);
                    answer["seq"] = request["seq"]?.DeepClone();
                    conn.Write(answer);
                    foreach (var (to, push) in pushes)
                        to.Write(push);
                }
            }
            catch (Exception e)
            {
                // A frame that is not a request this server knows ends that client alone.
                Console.Error.WriteLine("Dropping a client: " + e.Message);
            }
            lock (m_lock)
            {
                if (conn.Uid != 0 && m_online.TryGetValue(conn.Uid, out Connection current) && current == conn)
                    m_online.Remove(conn.Uid);
            }
            conn.Close();
        }

        private JsonObject Handle(Connection conn, JsonObject req, List<(Connection, JsonObject)> pushes)
        {
            string op = (string)req["op"];
            if (op == "dispatch")
            {
                if ((string)req["service"] != "rtmGated")
                    return Error("No such service.");
                return new JsonObject { ["endpoint"] = Endpoint };
            }
            if (op == "auth")
            {
                long uid = (long)req["uid"];
                if (m_online.TryGetValue(uid, out Connection other) && other != conn)
                {
                    pushes.Add((other, new JsonObject { ["push"] = "kickout" }));
                    other.Uid = 0;
                }
                conn.Uid = uid;
                m_online[uid] = conn;
                return new JsonObject { ["ok"] = uid != 0 };
            }
            if (conn.Uid == 0)
                return Error("Not authenticated.");
            long me = conn.Uid;
            switch (op)
            {
                case "send":
                {
                    long to = (long)req["to"];
                    Conversation c = Get(P2P, Math.Min(me, to), Math.Max(me, to));
                    Message m = Add(c, me, (byte)req["mtype"], (string)req["body"]);
                    MarkRead(me, c);
                    if (m_online.TryGetValue(to, out Connection target))
                    {
                        pushes.Add((target, Push("msg", m)));
                        MarkRead(to, c);
                    }
                    return new JsonObject { ["time"] = m.Time };
                }
                case "sendgroup":
                {
                    long gid = (long)req["gid"];
                    // Whoever speaks in a group is one of its members.
                    Members(gid).Add(me);
                    Conversation c = Get(GROUP, gid, 0);
                    Message m = Add(c, me, (byte)req["mtype"], (string)req["body"]);
                    foreach (long uid in Members(gid))
                    {
                        if (m_online.TryGetValue(uid, out Connection target))
                        {
                            JsonObject push = Push("groupmsg", m);
                            push["gid"] = gid;
                            pushes.Add((target, push));
                            MarkRead(uid, c);
                        }
                    }
                    return new JsonObject { ["time"] = m.Time };
                }
                case "join":
                {
                    long gid = (long)req["gid"];
                    Members(gid).Add(me);
                    return new JsonObject { ["gid"] = gid };
                }
                case "leave":
                {
                    HashSet<long> members = Members((long)req["gid"]);
                    foreach (JsonNode uid in req["uids"].AsArray())
                        members.Remove((long)uid);
                    return new JsonObject();
                }
                case "groupusers":
                {
                    var users = new JsonArray();
                    foreach (long uid in Members((long)req["gid"]).Where(m_online.ContainsKey))
                        users.Add(uid);
                    return new JsonObject { ["users"] = users };
                }
                case "unread":
                {
                    var unread = new JsonArray();
                    foreach (Conversation c in m_conversations.Values)
                    {
                        long xid;
                        if (c.Type == GROUP && Members(c.A).Contains(me))
                            xid = c.A;
                        else if (c.Type == P2P && (c.A == me || c.B == me))
                            xid = c.A == me ? c.B : c.A;
                        else
                            continue;
                        long num = Math.Min(c.Total - ReadMark(me, c), c.Kept.Count);
                        if (num > 0)
                            unread.Add(new JsonObject { ["type"] = c.Type, ["xid"] = xid, ["num"] = num });
                    }
                    return new JsonObject { ["unread"] = unread };
                }
                case "history":
                {
                    byte type = (byte)req["type"];
                    long xid = (long)req["xid"];
                    Conversation c = type == GROUP ? Get(GROUP, xid, 0) : Get(P2P, Math.Min(me, xid), Math.Max(me, xid));
                    int skip = Math.Max(0, (int)req["offset"]);
                    var msgs = new JsonArray();
                    foreach (Message m in Enumerable.Reverse(c.Kept).Skip(skip).Take((int)req["num"]))
                        msgs.Add(Push(null, m));
                    MarkRead(me, c);
                    return new JsonObject { ["msgs"] = msgs };
                }
                default:
                    return Error("Unknown request \"" + op + "\".");
            }
        }

        private static JsonObject Error(string message)
        {
            return new JsonObject { ["error"] = message };
        }

        private static JsonObject Push(string kind, Message m)
        {
            var push = new JsonObject { ["mtype"] = m.Mtype, ["from"] = m.From, ["body"] = m.Body, ["mid"] = m.Mid, ["time"] = m.Time };
            if (kind != null)
                push["push"] = kind;
            return push;
        }

        private HashSet<long> Members(long gid)
        {
            if (!m_groups.TryGetValue(gid, out HashSet<long> members))
                m_groups[gid] = members = new HashSet<long>();
            return members;
        }

        private Conversation Get(byte type, long a, long b)
        {
            string key = type + ":" + a + ":" + b;
            if (!m_conversations.TryGetValue(key, out Conversation c))
                m_conversations[key] = c = new Conversation { Type = type, A = a, B = b };
            return c;
        }

        private Message Add(Conversation c, long from, byte mtype, string body)
        {
            var m = new Message { Mtype = mtype, From = from, Body = body, Mid = ++m_lastMid, Time = DateTimeOffset.UtcNow.ToUnixTimeSeconds() };
            c.Kept.Add(m);
            if (c.Kept.Count > KEPT_MESSAGES)
                c.Kept.RemoveAt(0);
            c.Total++;
            return m;
        }

        private static string Key(Conversation c)
        {
            return c.Type + ":" + c.A + ":" + c.B;
        }

        private long ReadMark(long uid, Conversation c)
        {
            return m_read.TryGetValue((uid, Key(c)), out long mark) ? mark : 0;
        }

        private void MarkRead(long uid, Conversation c)
        {
            m_read[(uid, Key(c))] = c.Total;
        }
    }
}
