/*
 * Serializes and deserializes PvP, SNS user-lookup and quest-commit messages for the EvnoRia type
 * model. Each message type has one static Write and one Read overload, and C# overload resolution
 * picks the overload from the argument's static type. Each Write emits known fields in ascending
 * field-number order through protobuf-net's ProtoWriter. It frames nested messages (match records,
 * leaderboard entries, heroes) with a StartSubItem/EndSubItem token pair around the nested type's
 * own Write, then appends any unknown-field extension data the object carries. Each Read loops
 * over field headers, creates its target lazily and registers it with NoteObject, stores known
 * fields, and keeps unknown ones as extension data so Write can emit them again.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

public sealed partial class EvnoRia : TypeModel
{
    /// <summary>
    /// Writes every attack record as field 1 and every defend record as field 2, both
    /// length-delimited. Repeated fields are not packed, so each element gets its own header. A
    /// null or empty list writes nothing, and on the wire both look the same.
    /// </summary>
    private static void Write(net.velmevel.proto.MsgPvpHistoryRsp obj, ProtoWriter writer)
    {
        // Only the exact type is accepted. A subclass would lose any members it adds, because only
        // these fields are written, so it is rejected through ThrowUnexpectedSubtype.
        if (obj.GetType() != typeof(net.velmevel.proto.MsgPvpHistoryRsp)) TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgPvpHistoryRsp), obj.GetType());
        List<net.velmevel.proto.MatchRecord> attackHistory = obj.attackHistory;
        // One token variable serves both loops. Each StartSubItem result must reach its matching
        // EndSubItem before the next item starts, or the length prefix of the nested message is
        // wrong.
        SubItemToken tmpToken;
        // For a list of three records this emits three field-1 headers, each followed by a
        // length-prefixed MatchRecord body produced by the MatchRecord Write overload.
        if (null != attackHistory)
            foreach (net.velmevel.proto.MatchRecord item in attackHistory) { ProtoWriter.WriteFieldHeader(1, WireType.String, writer); tmpToken = ProtoWriter.StartSubItem(item, writer); Write(item, writer); ProtoWriter.EndSubItem(tmpToken, writer); }
        {
            List<net.velmevel.proto.MatchRecord> defendHistory = obj.defendHistory;
            if (null != defendHistory)
                foreach (net.velmevel.proto.MatchRecord item in defendHistory)
                {
                    ProtoWriter.WriteFieldHeader(2, WireType.String, writer); tmpToken = ProtoWriter.StartSubItem(item, writer); Write(item, writer); ProtoWriter.EndSubItem(tmpToken, writer);
                }
        }
        // Unknown fields captured by Read are written last, after all known fields, so a message
        // read and written again keeps fields this model does not know.
        ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
    }

    /// <summary>
    /// obj may be an existing instance to merge into, or null. In that case an instance is created
    /// only when the first field arrives, or at the end if there are none.
    /// </summary>
    private static net.velmevel.proto.MsgPvpHistoryRsp Read(net.velmevel.proto.MsgPvpHistoryRsp obj, ProtoReader reader)
    {
        int num;
        // ReadFieldHeader returns zero at the end of the current message or sub-item, which ends
        // the loop.
        while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    // NoteObject registers the new instance with the reader right after
                    // construction, before any of its fields are read.
                    if (null == obj) ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgPvpHistoryRsp(), reader);
                    List<net.velmevel.proto.MatchRecord> attackHistory = obj.attackHistory;
                    if (null == attackHistory) attackHistory = new List<net.velmevel.proto.MatchRecord>();
                    SubItemToken token;
                    int fieldNumber;
                    // The current field number is saved so the do/while can consume a run of
                    // consecutive elements of the same repeated field in one pass.
                    fieldNumber = reader.FieldNumber;
                    // TryReadFieldHeader advances only when the next header has the saved number;
                    // otherwise it leaves the header for the outer loop. For wire order 1, 1, 2,
                    // this reads two records, then the outer switch handles field 2.
                    do { token = ProtoReader.StartSubItem(reader); net.velmevel.proto.MatchRecord record = Read((net.velmevel.proto.MatchRecord) null, reader); ProtoReader.EndSubItem(token, reader); attackHistory.Add(record); } while (reader.TryReadFieldHeader(fieldNumber));
                    continue;
                case 2:
                    if (null == obj) ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgPvpHistoryRsp(), reader);
                    List<net.velmevel.proto.MatchRecord> defendHistory = obj.defendHistory;
                    if (null == defendHistory) defendHistory = new List<net.velmevel.proto.MatchRecord>();
                    // fieldNumber and token are declared in the case-1 section but are usable
                    // here, because all sections of a switch share one scope.
                    fieldNumber = reader.FieldNumber;
                    do { token = ProtoReader.StartSubItem(reader); net.velmevel.proto.MatchRecord record = Read((net.velmevel.proto.MatchRecord) null, reader); ProtoReader.EndSubItem(token, reader); defendHistory.Add(record); } while (reader.TryReadFieldHeader(fieldNumber));
                    continue;
                // Any field number not listed, including ones from a newer schema, is stored as
                // extension data on obj instead of being discarded.
                default:
                    if (null == obj) ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgPvpHistoryRsp(), reader);
                    reader.AppendExtensionData((IExtensible) obj);
                    continue;
            }
        // A payload with no fields at all still returns a fresh non-null instance, registered with
        // the reader like the others.
        if (null == obj) ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgPvpHistoryRsp(), reader);
        return obj;
    }

    /// <summary>
    /// Writes the entries as repeated field 1. Rank, PvP level and rating are written only when
    /// their Specified flag is set, so an absent value is distinguished from a real zero.
    /// </summary>
    private static void Write(net.velmevel.proto.MsgPvpLeaderBoardRsp obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(net.velmevel.proto.MsgPvpLeaderBoardRsp)) TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgPvpLeaderBoardRsp), obj.GetType());
        List<net.velmevel.proto.PvpLeaderBoardEntry> leaderBoard = obj.pvpLeaderBoard;
        {
            if (null != leaderBoard)
                foreach (net.velmevel.proto.PvpLeaderBoardEntry item in leaderBoard)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
        }
        // With rank = 0 and rankSpecified = true, a field-2 varint header and a single zero byte
        // are still written. With the flag false, field 2 is left out entirely.
        if (obj.rankSpecified)
        {
            int rank = obj.rank;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            // WriteInt32 encodes the value as a plain varint. A negative rank therefore takes ten
            // bytes on the wire instead of one to five.
            ProtoWriter.WriteInt32(rank, writer);
        }
        if (obj.pvpLevelSpecified)
        {
            int pvpLevel = obj.pvpLevel;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(pvpLevel, writer);
        }
        if (obj.ratingSpecified)
        {
            int rating = obj.rating;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(rating, writer);
        }
        ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
    }

    /// <summary>
    /// Reads the leaderboard. A scalar field that arrives sets its Specified flag, so a later Write
    /// emits it again even if its value is zero.
    /// </summary>
    private static net.velmevel.proto.MsgPvpLeaderBoardRsp Read(net.velmevel.proto.MsgPvpLeaderBoardRsp obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    if (null == obj) ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgPvpLeaderBoardRsp(), reader);
                    List<net.velmevel.proto.PvpLeaderBoardEntry> leaderBoard = obj.pvpLeaderBoard;
                    if (null == leaderBoard) leaderBoard = new List<net.velmevel.proto.PvpLeaderBoardEntry>();
                    int fieldNumber;
                    SubItemToken token;
                    fieldNumber = reader.FieldNumber;
                    // Each entry body is read by the PvpLeaderBoardEntry Read overload between
                    // StartSubItem and EndSubItem, which bound it to its length prefix.
                    do { token = ProtoReader.StartSubItem(reader); net.velmevel.proto.PvpLeaderBoardEntry entry = Read((net.velmevel.proto.PvpLeaderBoardEntry) null, reader); ProtoReader.EndSubItem(token, reader); leaderBoard.Add(entry); } while (reader.TryReadFieldHeader(fieldNumber));
                    continue;
                case 2:
                    if (null == obj) ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgPvpLeaderBoardRsp(), reader);
                    // If field 2 appears more than once, each occurrence overwrites the last, so
                    // the final value wins.
                    obj.rank = reader.ReadInt32();
                    obj.rankSpecified = true;
                    continue;
                case 3:
                    if (null == obj) ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgPvpLeaderBoardRsp(), reader);
                    obj.pvpLevel = reader.ReadInt32();
                    obj.pvpLevelSpecified = true;
                    continue;
                case 4:
                    if (null == obj) ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgPvpLeaderBoardRsp(), reader);
                    obj.rating = reader.ReadInt32();
                    obj.ratingSpecified = true;
                    continue;
                default:
                    if (null == obj) ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgPvpLeaderBoardRsp(), reader);
                    reader.AppendExtensionData((IExtensible) obj);
                    continue;
            }
        if (null == obj) ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgPvpLeaderBoardRsp(), reader);
        return obj;
    }

    /// <summary>
    /// This message has no Specified flags, so both level and rating are always written, including
    /// zeros. For level 0 and rating 0 the body is four bytes: two headers and two zero varints.
    /// </summary>
    private static void Write(net.velmevel.proto.MsgPvpLevelChangedNty obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(net.velmevel.proto.MsgPvpLevelChangedNty)) TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgPvpLevelChangedNty), obj.GetType());
        {
            int pvpLevel = obj.pvpLevel;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(pvpLevel, writer);
        }
        {
            int rating = obj.rating;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(rating, writer);
        }
        ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
    }

    /// <summary>
    /// Fields missing from the payload leave whatever obj already held. On a newly created instance
    /// that is the default set by its constructor.
    /// </summary>
    private static net.velmevel.proto.MsgPvpLevelChangedNty Read(net.velmevel.proto.MsgPvpLevelChangedNty obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    if (null == obj) ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgPvpLevelChangedNty(), reader);
                    obj.pvpLevel = reader.ReadInt32();
                    continue;
                case 2:
                    if (null == obj) ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgPvpLevelChangedNty(), reader);
                    obj.rating = reader.ReadInt32();
                    continue;
                default:
                    if (null == obj) ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgPvpLevelChangedNty(), reader);
                    reader.AppendExtensionData((IExtensible) obj);
                    continue;
            }
        if (null == obj) ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgPvpLevelChangedNty(), reader);
        return obj;
    }

    /// <summary>
    /// isQuery is always written as field 1. False is sent as varint 0 rather than being omitted.
    /// </summary>
    private static void Write(net.velmevel.proto.MsgPvpRefillReq obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(net.velmevel.proto.MsgPvpRefillReq)) TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgPvpRefillReq), obj.GetType());
        {
            bool isQuery = obj.isQuery;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(isQuery, writer);
        }
        ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
    }

    private static net.velmevel.proto.MsgPvpRefillReq Read(net.velmevel.proto.MsgPvpRefillReq obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    if (null == obj) ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgPvpRefillReq(), reader);
                    // A field-1 value is read into isQuery with ReadBoolean.
                    obj.isQuery = reader.ReadBoolean();
                    continue;
                default:
                    if (null == obj) ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgPvpRefillReq(), reader);
                    reader.AppendExtensionData((IExtensible) obj);
                    continue;
            }
        if (null == obj) ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgPvpRefillReq(), reader);
        return obj;
    }

    /// <summary>
    /// nowCount is written on every call, even when it is zero.
    /// </summary>
    private static void Write(net.velmevel.proto.MsgPvpRefillRsp obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(net.velmevel.proto.MsgPvpRefillRsp)) TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgPvpRefillRsp), obj.GetType());
        {
            int nowCount = obj.nowCount;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(nowCount, writer);
        }
        ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
    }

    private static net.velmevel.proto.MsgPvpRefillRsp Read(net.velmevel.proto.MsgPvpRefillRsp obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    if (null == obj) ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgPvpRefillRsp(), reader);
                    obj.nowCount = reader.ReadInt32();
                    continue;
                default:
                    if (null == obj) ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgPvpRefillRsp(), reader);
                    reader.AppendExtensionData((IExtensible) obj);
                    continue;
            }
        if (null == obj) ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgPvpRefillRsp(), reader);
        return obj;
    }

    /// <summary>
    /// userId is written only when non-null. An empty string is still written, as a field-1 header
    /// followed by a zero length.
    /// </summary>
    private static void Write(net.velmevel.proto.MsgPvpRobotReq obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(net.velmevel.proto.MsgPvpRobotReq)) TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgPvpRobotReq), obj.GetType());
        {
            string userId = obj.userId;
            if (null != userId)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(userId, writer);
            }
        }
        ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
    }

    private static net.velmevel.proto.MsgPvpRobotReq Read(net.velmevel.proto.MsgPvpRobotReq obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    if (null == obj) ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgPvpRobotReq(), reader);
                    // The ReadString result is assigned only when it is non-null, so a null result
                    // leaves the existing userId untouched.
                    string userId = reader.ReadString();
                    if (null != userId)
                    {
                        obj.userId = userId;
                    }
                    continue;
                default:
                    if (null == obj) ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgPvpRobotReq(), reader);
                    reader.AppendExtensionData((IExtensible) obj);
                    continue;
            }
        if (null == obj) ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgPvpRobotReq(), reader);
        return obj;
    }

    /// <summary>
    /// Writes power unconditionally as field 1, then each hero as a length-delimited field 2
    /// through the HeroInfo Write overload.
    /// </summary>
    private static void Write(net.velmevel.proto.MsgPvpRobotRsp obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(net.velmevel.proto.MsgPvpRobotRsp)) TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgPvpRobotRsp), obj.GetType());
        {
            int power = obj.power;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(power, writer);
        }

        List<net.velmevel.proto.HeroInfo> heroes = obj.heroes;
        if (null != heroes)
            foreach (net.velmevel.proto.HeroInfo item in heroes)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        {
            ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
        }
    }

    /// <summary>
    /// Reads power and the hero list, dispatching each field number to its own case and sending the
    /// rest to extension data.
    /// </summary>
    private static net.velmevel.proto.MsgPvpRobotRsp Read(net.velmevel.proto.MsgPvpRobotRsp obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    if (null == obj) ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgPvpRobotRsp(), reader);
                    obj.power = reader.ReadInt32();
                    continue;
                case 2:
                    if (null == obj) ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgPvpRobotRsp(), reader);
                    List<net.velmevel.proto.HeroInfo> heroes = obj.heroes;
                    if (null == heroes) heroes = new List<net.velmevel.proto.HeroInfo>();
                    int fieldNumber;
                    SubItemToken token;
                    fieldNumber = reader.FieldNumber;
                    // Consecutive field-2 entries are read in one pass, each body bounded by its
                    // sub-item token and parsed by the HeroInfo Read overload.
                    do { token = ProtoReader.StartSubItem(reader); net.velmevel.proto.HeroInfo hero = Read((net.velmevel.proto.HeroInfo) null, reader); ProtoReader.EndSubItem(token, reader); heroes.Add(hero); } while (reader.TryReadFieldHeader(fieldNumber));
                    continue;
                default:
                    if (null == obj) ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgPvpRobotRsp(), reader);
                    reader.AppendExtensionData((IExtensible) obj);
                    continue;
            }
        if (null == obj) ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgPvpRobotRsp(), reader);
        return obj;
    }

    /// <summary>
    /// Writes platform, snsid and context as string fields 1 to 3. Each one that is null is
    /// skipped, so a request with only snsid set contains just field 2.
    /// </summary>
    private static void Write(net.velmevel.proto.MsgQueryUserInfoBySnsReq obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(net.velmevel.proto.MsgQueryUserInfoBySnsReq)) TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgQueryUserInfoBySnsReq), obj.GetType());

        {
            string platform = obj.platform;
            if (null != platform)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(platform, writer);
            }
        }
        {
            string snsid = obj.snsid;
            if (null != snsid)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(snsid, writer);
            }
        }
        {
            string context = obj.context;
            if (null != context)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoWriter.WriteString(context, writer);
            }
        }
        ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
    }

    private static net.velmevel.proto.MsgQueryUserInfoBySnsReq Read(net.velmevel.proto.MsgQueryUserInfoBySnsReq obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    if (null == obj) ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgQueryUserInfoBySnsReq(), reader);
                    // value is declared once here and reused by the later cases, which is possible
                    // because switch sections share a scope.
                    string value = reader.ReadString();
                    if (null != value)
                    {
                        obj.platform = value;
                    }

                    continue;
                case 2:
                    if (null == obj) ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgQueryUserInfoBySnsReq(), reader);
                    value = reader.ReadString();
                    if (null != value)
                    {
                        obj.snsid = value;
                    }
                    continue;
                case 3:
                    if (null == obj) ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgQueryUserInfoBySnsReq(), reader);
                    value = reader.ReadString();
                    if (null != value)
                    {
                        obj.context = value;
                    }
                    continue;
                default:
                    if (null == obj) ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgQueryUserInfoBySnsReq(), reader);
                    reader.AppendExtensionData((IExtensible) obj);
                    continue;
            }

        if (null == obj) ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgQueryUserInfoBySnsReq(), reader);
        return obj;
    }

    /// <summary>
    /// String fields 1 to 4 are written when non-null. Name (field 5) also needs nameSpecified, and
    /// level (field 6) is written on every call, even at zero.
    /// </summary>
    private static void Write(net.velmevel.proto.MsgQueryUserInfoBySnsRsp obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(net.velmevel.proto.MsgQueryUserInfoBySnsRsp)) TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgQueryUserInfoBySnsRsp), obj.GetType());
        {
            string platform = obj.platform;
            if (null != platform)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(platform, writer);
            }
        }
        {
            string snsid = obj.snsid;
            if (null != snsid)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(snsid, writer);
            }
        }
        {
            string context = obj.context;
            if (null != context)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoWriter.WriteString(context, writer);
            }
        }
        {
            string userId = obj.userId;
            if (null != userId)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                ProtoWriter.WriteString(userId, writer);
            }
        }
        // Name is emitted only when nameSpecified is true and the string is non-null. A specified
        // but null name writes nothing.
        if (obj.nameSpecified)
        {
            string name = obj.name;
            if (null != name)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                ProtoWriter.WriteString(name, writer);
            }
        }
        {
            int level = obj.level;
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(level, writer);
        }
        ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
    }

    /// <summary>
    /// Reads the lookup response. Strings are assigned only when non-null, and level is read as a
    /// varint int32.
    /// </summary>
    private static net.velmevel.proto.MsgQueryUserInfoBySnsRsp Read(net.velmevel.proto.MsgQueryUserInfoBySnsRsp obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    if (null == obj) ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgQueryUserInfoBySnsRsp(), reader);
                    string value = reader.ReadString();
                    if (null != value)
                    {
                        obj.platform = value;
                    }
                    continue;
                case 2:
                    if (null == obj) ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgQueryUserInfoBySnsRsp(), reader);
                    value = reader.ReadString();
                    if (null != value)
                    {
                        obj.snsid = value;
                    }
                    continue;
                case 3:
                    if (null == obj) ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgQueryUserInfoBySnsRsp(), reader);
                    value = reader.ReadString();
                    if (null != value)
                    {
                        obj.context = value;
                    }
                    continue;
                case 4:
                    if (null == obj) ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgQueryUserInfoBySnsRsp(), reader);
                    value = reader.ReadString();
                    if (null != value)
                    {
                        obj.userId = value;
                    }
                    continue;
                case 5:
                    if (null == obj) ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgQueryUserInfoBySnsRsp(), reader);
                    value = reader.ReadString();
                    if (null != value)
                    {
                        obj.name = value;
                    }
                    // nameSpecified is set whenever a field-5 header is read, so a later Write of
                    // the same object will consider the name again.
                    obj.nameSpecified = true;
                    continue;
                case 6:
                    if (null == obj) ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgQueryUserInfoBySnsRsp(), reader);
                    // If field 6 is missing from the payload, level stays at its previous or
                    // default value.
                    obj.level = reader.ReadInt32();
                    continue;
                default:
                    if (null == obj) ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgQueryUserInfoBySnsRsp(), reader);
                    reader.AppendExtensionData((IExtensible) obj);
                    continue;
            }

        if (null == obj) ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgQueryUserInfoBySnsRsp(), reader);
        return obj;
    }

    /// <summary>
    /// The quest id is the only known field. It is written as field 1 when non-null, followed by
    /// any extension data.
    /// </summary>
    private static void Write(net.velmevel.proto.MsgQuestCommitReq obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(net.velmevel.proto.MsgQuestCommitReq)) TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgQuestCommitReq), obj.GetType());
        {
            string questId = obj.questId;
            if (null != questId)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(questId, writer);
            }
        }
        ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
    }

    /// <summary>
    /// Reads questId from field 1. Like the other readers, it returns a new instance even for an
    /// empty payload and keeps unknown fields as extension data.
    /// </summary>
    private static net.velmevel.proto.MsgQuestCommitReq Read(net.velmevel.proto.MsgQuestCommitReq obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (null == obj) ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgQuestCommitReq(), reader);
                    // The ReadString result is assigned to questId only when non-null, so a null
                    // result leaves the current value in place.
                    string questId = reader.ReadString();
                    if (null != questId)
                    {
                        obj.questId = questId;
                    }
                    continue;
                default:
                    if (null == obj) ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgQuestCommitReq(), reader);
                    reader.AppendExtensionData((IExtensible) obj);
                    continue;
            }
        }

        if (null == obj) ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgQuestCommitReq(), reader);
        return obj;
    }
}
