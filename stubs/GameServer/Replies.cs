// Stand-in for the game's server: the general answer to a request. It computes nothing: the reply
// is the message that goes with the request, its members named as the request's carried back, every
// required member and every member message of the reply present, the rest at their defaults.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using net.velmevel.proto;
using ProtoBuf;

namespace GameServer
{
    public sealed partial class Server
    {
        // Requests whose handler reads a reply under another id than X_RSP; null: the client has
        // no handler for it, and the set holds no message.
        static readonly Dictionary<MessageId, MessageId?> s_answeredAs = new Dictionary<MessageId, MessageId?>
        {
            [MessageId.MSG_CRUSADER_RESTART_REQ] = MessageId.MSG_CRUSADER_NTY,
            [MessageId.MSG_DUNGEON_QUERY_REQ] = MessageId.MSG_DUNGEON_NTY,
            [MessageId.MSG_PREMIUM_SHOP_CONFIRM_REQ] = MessageId.MSG_PREMIUM_SHOP_BUY_RSP,
            [MessageId.MSG_CHEST_KEY_PURCHASE] = MessageId.MSG_PRE_CALC_RSP,
            [MessageId.MSG_QUEST_COMPLETE_REQ] = MessageId.MSG_QUEST_UPDATE_RSP,
            [MessageId.MSG_TUTORIAL_RESET] = MessageId.MSG_TUTORIAL_LESSON_UPDATE,
            [MessageId.MSG_CRUSADER_OPEN_CHEST] = null,
        };

        // The reply to X_REQ is X_RSP; a request with no reply of its own (the ones the client
        // pre-calculates) is confirmed by MSG_PRE_CALC_RSP; a notice without _REQ comes back
        // under its own id.
        public static MessageId? ReplyId(MessageId id)
        {
            if (s_answeredAs.TryGetValue(id, out MessageId? other))
                return other;
            string name = id.ToString();
            if (!name.EndsWith("_REQ"))
                return id;
            return Enum.TryParse(name.Substring(0, name.Length - 4) + "_RSP", out MessageId rsp) ? rsp : MessageId.MSG_PRE_CALC_RSP;
        }

        // Sets the body's member for the reply to req to the general answer, and returns it (null
        // where the reply has no body member).
        public static object GeneralReply(MsgProto req, MessageBody body)
        {
            MessageId? id = ReplyId(req.header.id);
            string name = id == null ? null : Camel(id.Value.ToString());
            PropertyInfo member = typeof(MessageBody).GetProperties().FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
            if (member == null)
                return null;
            object sent = req.body == null ? null : Members(typeof(MessageBody)).Select(m => Get(m, req.body)).FirstOrDefault(v => v != null);
            object reply = Fill(Activator.CreateInstance(member.PropertyType), sent, true);
            if (reply is MsgPreCalcResponse confirmed)
                confirmed.id = req.header.id.ToString();
            member.SetValue(body, reply);
            return reply;
        }

        // MSG_PLAYER_SET_NAME_RSP -> playerSetNameRsp
        static string Camel(string id)
        {
            string[] words = id.Substring(4).ToLowerInvariant().Split('_');
            return words[0] + string.Concat(words.Skip(1).Select(w => char.ToUpperInvariant(w[0]) + w.Substring(1)));
        }

        static object Fill(object msg, object sent, bool top)
        {
            foreach (MemberInfo m in Members(msg.GetType()))
            {
                Type type = Type(m);
                MemberInfo same = sent == null ? null : Members(sent.GetType()).FirstOrDefault(s => s.Name == m.Name && Type(s) == type);
                PropertyInfo specified = same == null ? null : sent.GetType().GetProperty(m.Name + "Specified");
                if (same != null && (specified == null || (bool)specified.GetValue(sent)))
                {
                    if (Get(m, msg) is IList list)
                        foreach (object item in (IList)Get(same, sent))
                            list.Add(item);
                    else
                        Set(m, msg, Get(same, sent));
                }
                else if (Get(m, msg) == null && (top || m.GetCustomAttribute<ProtoMemberAttribute>().IsRequired))
                {
                    if (type == typeof(string))
                        Set(m, msg, "");
                    else if (type == typeof(byte[]))
                        Set(m, msg, new byte[0]);
                    else if (type.GetCustomAttribute<ProtoContractAttribute>() != null)
                        Set(m, msg, Fill(Activator.CreateInstance(type), sent, false));
                }
            }
            return msg;
        }

        static IEnumerable<MemberInfo> Members(Type type) =>
            type.GetMembers(BindingFlags.Public | BindingFlags.Instance).Where(m => m.GetCustomAttribute<ProtoMemberAttribute>() != null);

        static Type Type(MemberInfo m) => m is PropertyInfo p ? p.PropertyType : ((FieldInfo)m).FieldType;

        static object Get(MemberInfo m, object o) => m is PropertyInfo p ? p.GetValue(o) : ((FieldInfo)m).GetValue(o);

        static void Set(MemberInfo m, object o, object value)
        {
            if (m is PropertyInfo p)
            {
                if (p.CanWrite)
                    p.SetValue(o, value);
            }
            else
                ((FieldInfo)m).SetValue(o, value);
        }
    }
}
