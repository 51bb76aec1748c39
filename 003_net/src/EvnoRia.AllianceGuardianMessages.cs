/*
 * Read and Write for the alliance messages that Serialize, Deserialize and MessageBody reach and
 * that no other part held, in the pattern of their neighbours: exact-type check, fields in number
 * order from the classes' ProtoMember attributes, unknown fields kept as extension data.
 */
#pragma warning disable 1591, 0612, 3021
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class EvnoRia : ProtoBuf.Meta.TypeModel {
    #region Read net.velmevel.proto.MsgAllianceFindReq
    /// <summary>
    /// Decodes a MsgAllianceFindReq from source, merging into instance when one is passed.
    /// ReadFieldHeader returns the next field number, or 0 at the end of the current message or
    /// sub-item, which ends the loop. The object is created only when a field is met, and
    /// NoteObject registers it with the reader right after creation.
    /// </summary>
    private static net.velmevel.proto.MsgAllianceFindReq Read(net.velmevel.proto.MsgAllianceFindReq instance, ProtoBuf.ProtoReader source)
    {
        int num;
        // The while has no braces, so the switch is its whole body. Each break leaves only the
        // switch and goes back to ReadFieldHeader for the next field.
        while((num = source.ReadFieldHeader()) > 0)
        switch(num) {
            case 1:
                if(instance == null) { instance = new net.velmevel.proto.MsgAllianceFindReq(); ProtoReader.NoteObject(instance, source); }
                {
                    var x = source.ReadString();
                    // The null check leaves any name already set in instance untouched.
                    if(x != null) instance.name = x;
                }
                break;
            default:
                // A field number other than 1 is not dropped: AppendExtensionData stores its raw
                // bytes in the instance's extension object, so the matching Write can emit it
                // again.
                if(instance == null) { instance = new net.velmevel.proto.MsgAllianceFindReq(); ProtoReader.NoteObject(instance, source); }
                source.AppendExtensionData(instance);
                break;
        }
        // An empty message with no fields still yields a fresh object, so callers never get null
        // back, even when instance was null.
        if(instance == null) { instance = new net.velmevel.proto.MsgAllianceFindReq(); ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    #endregion
    #region Write net.velmevel.proto.MsgAllianceFindRsp
    /// <summary>
    /// Encodes a MsgAllianceFindRsp into writer b. Because the field layout below is fixed for this
    /// one class, a subclass instance throws through ThrowUnexpectedSubtype instead of being
    /// written with only the base fields.
    /// </summary>
    private static void Write(net.velmevel.proto.MsgAllianceFindRsp a, ProtoBuf.ProtoWriter b) {
        if(((object)a).GetType() != typeof(net.velmevel.proto.MsgAllianceFindRsp))
            {TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgAllianceFindRsp), ((object)a).GetType());}
        {
            net.velmevel.proto.AllianceBrief c = a.alliance;
            if(c != null) {
                // The nested AllianceBrief goes out as a length-delimited record. StartSubItem
                // returns a token that EndSubItem needs to close the record and settle its length,
                // so the two calls must stay paired around the nested Write. A null alliance
                // writes nothing for field 1.
                ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, b);
                var d = ProtoWriter.StartSubItem(c, b);
                EvnoRia.Write(c, b);
                ProtoWriter.EndSubItem(d, b);
            }
        }
        // Extension data comes last, after the known fields, and re-emits whatever fields the Read
        // side stored for this object.
        ProtoWriter.AppendExtensionData(a, b);
    }
    #endregion
    #region Read net.velmevel.proto.MsgAllianceFindRsp
    /// <summary>
    /// Decodes MsgAllianceFindRsp, whose field 1 holds a nested AllianceBrief.
    /// </summary>
    private static net.velmevel.proto.MsgAllianceFindRsp Read(net.velmevel.proto.MsgAllianceFindRsp instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        switch(num) {
            case 1:
                if(instance == null) { instance = new net.velmevel.proto.MsgAllianceFindRsp(); ProtoReader.NoteObject(instance, source); }
                {
                    // StartSubItem bounds the reader to the nested record's length, so the inner
                    // Read's loop sees 0 at the record's end and returns. Passing
                    // instance.alliance lets a repeated field 1 merge into the object already
                    // decoded rather than replace it.
                    var token = ProtoReader.StartSubItem(source);
                    instance.alliance = EvnoRia.Read(instance.alliance, source);
                    ProtoReader.EndSubItem(token, source);
                }
                break;
            default:
                if(instance == null) { instance = new net.velmevel.proto.MsgAllianceFindRsp(); ProtoReader.NoteObject(instance, source); }
                // Unknown fields in the response are kept the same way as in the request reader,
                // so they reappear when this object is written.
                source.AppendExtensionData(instance);
                break;
        }
        if(instance == null) { instance = new net.velmevel.proto.MsgAllianceFindRsp(); ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    #endregion
    #region Write net.velmevel.proto.MsgAllianceGroupMailReq
    /// <summary>
    /// Encodes title as field 1 and text as field 2, each only when non-null, so a null string is
    /// simply absent on the wire.
    /// </summary>
    private static void Write(net.velmevel.proto.MsgAllianceGroupMailReq a, ProtoBuf.ProtoWriter b) {
        if(((object)a).GetType() != typeof(net.velmevel.proto.MsgAllianceGroupMailReq))
            {TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgAllianceGroupMailReq), ((object)a).GetType());}
        {
            string c = a.title;
            if(c != null) {
                ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, b);
                // WriteString emits a length prefix and the UTF-8 bytes. An empty string still
                // writes a header and a zero length, so "" and null differ on the wire.
                ProtoWriter.WriteString(c, b);
            }
        }
        {
            string c = a.text;
            if(c != null) {
                ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
                ProtoWriter.WriteString(c, b);
            }
        }
        ProtoWriter.AppendExtensionData(a, b);
    }
    #endregion
    #region Read net.velmevel.proto.MsgAllianceGroupMailReq
    private static net.velmevel.proto.MsgAllianceGroupMailReq Read(net.velmevel.proto.MsgAllianceGroupMailReq instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        switch(num) {
            case 1:
                if(instance == null) { instance = new net.velmevel.proto.MsgAllianceGroupMailReq(); ProtoReader.NoteObject(instance, source); }
                {
                    // title and text may arrive in any order or repeat; each case assigns on its
                    // own, so the last occurrence of a field wins.
                    var x = source.ReadString();
                    if(x != null) instance.title = x;
                }
                break;
            case 2:
                if(instance == null) { instance = new net.velmevel.proto.MsgAllianceGroupMailReq(); ProtoReader.NoteObject(instance, source); }
                {
                    var x = source.ReadString();
                    if(x != null) instance.text = x;
                }
                break;
            default:
                if(instance == null) { instance = new net.velmevel.proto.MsgAllianceGroupMailReq(); ProtoReader.NoteObject(instance, source); }
                source.AppendExtensionData(instance);
                break;
        }
        if(instance == null) { instance = new net.velmevel.proto.MsgAllianceGroupMailReq(); ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    #endregion
    #region Write net.velmevel.proto.MsgAllianceGuardianDispatchReq
    /// <summary>
    /// Encodes MsgAllianceGuardianDispatchReq: index as a field-1 varint written every time, then
    /// heroId as field 2 when non-null.
    /// </summary>
    private static void Write(net.velmevel.proto.MsgAllianceGuardianDispatchReq a, ProtoBuf.ProtoWriter b) {
        if(((object)a).GetType() != typeof(net.velmevel.proto.MsgAllianceGuardianDispatchReq))
            {TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgAllianceGuardianDispatchReq), ((object)a).GetType());}
        // index is written even when it is 0, as a header plus one zero byte, while a negative
        // index becomes a sign-extended ten-byte varint.
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
        ProtoWriter.WriteInt32(a.index, b);
        {
            string c = a.heroId;
            if(c != null) {
                ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
                ProtoWriter.WriteString(c, b);
            }
        }
        ProtoWriter.AppendExtensionData(a, b);
    }
    #endregion
    #region Read net.velmevel.proto.MsgAllianceGuardianDispatchReq
    /// <summary>
    /// Decodes the dispatch request. ReadInt32 reads field 1's varint back into index, and a
    /// message without field 1 leaves index at whatever instance already held.
    /// </summary>
    private static net.velmevel.proto.MsgAllianceGuardianDispatchReq Read(net.velmevel.proto.MsgAllianceGuardianDispatchReq instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        switch(num) {
            case 1:
                if(instance == null) { instance = new net.velmevel.proto.MsgAllianceGuardianDispatchReq(); ProtoReader.NoteObject(instance, source); }
                // A later field-1 record overwrites index, so the last one wins.
                instance.index = source.ReadInt32();
                break;
            case 2:
                if(instance == null) { instance = new net.velmevel.proto.MsgAllianceGuardianDispatchReq(); ProtoReader.NoteObject(instance, source); }
                {
                    var x = source.ReadString();
                    if(x != null) instance.heroId = x;
                }
                break;
            default:
                if(instance == null) { instance = new net.velmevel.proto.MsgAllianceGuardianDispatchReq(); ProtoReader.NoteObject(instance, source); }
                source.AppendExtensionData(instance);
                break;
        }
        if(instance == null) { instance = new net.velmevel.proto.MsgAllianceGuardianDispatchReq(); ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    #endregion
    #region Write net.velmevel.proto.MsgAllianceGuardianDispatchRsp
    /// <summary>
    /// Encodes the dispatch response: the index varint at field 1 every time, then the
    /// AllianceGuardianInfo at field 2 as a bracketed sub-item only when guardian is non-null.
    /// </summary>
    private static void Write(net.velmevel.proto.MsgAllianceGuardianDispatchRsp a, ProtoBuf.ProtoWriter b) {
        if(((object)a).GetType() != typeof(net.velmevel.proto.MsgAllianceGuardianDispatchRsp))
            {TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgAllianceGuardianDispatchRsp), ((object)a).GetType());}
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
        ProtoWriter.WriteInt32(a.index, b);
        {
            net.velmevel.proto.AllianceGuardianInfo c = a.guardian;
            if(c != null) {
                ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
                var d = ProtoWriter.StartSubItem(c, b);
                EvnoRia.Write(c, b);
                ProtoWriter.EndSubItem(d, b);
            }
        }
        ProtoWriter.AppendExtensionData(a, b);
    }
    #endregion
    #region Read net.velmevel.proto.MsgAllianceGuardianDispatchRsp
    /// <summary>
    /// Decodes the dispatch response. The order in which fields arrive does not matter, since each
    /// case in the switch handles its own number.
    /// </summary>
    private static net.velmevel.proto.MsgAllianceGuardianDispatchRsp Read(net.velmevel.proto.MsgAllianceGuardianDispatchRsp instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        switch(num) {
            case 1:
                if(instance == null) { instance = new net.velmevel.proto.MsgAllianceGuardianDispatchRsp(); ProtoReader.NoteObject(instance, source); }
                instance.index = source.ReadInt32();
                break;
            case 2:
                if(instance == null) { instance = new net.velmevel.proto.MsgAllianceGuardianDispatchRsp(); ProtoReader.NoteObject(instance, source); }
                {
                    var token = ProtoReader.StartSubItem(source);
                    // Passing instance.guardian merges into an existing guardian object when there
                    // is one; with a null guardian, the nested Read creates one.
                    instance.guardian = EvnoRia.Read(instance.guardian, source);
                    ProtoReader.EndSubItem(token, source);
                }
                break;
            default:
                if(instance == null) { instance = new net.velmevel.proto.MsgAllianceGuardianDispatchRsp(); ProtoReader.NoteObject(instance, source); }
                source.AppendExtensionData(instance);
                break;
        }
        if(instance == null) { instance = new net.velmevel.proto.MsgAllianceGuardianDispatchRsp(); ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    #endregion
    #region Write net.velmevel.proto.MsgAllianceGuardianRecallReq
    /// <summary>
    /// Encodes MsgAllianceGuardianRecallReq, whose only known field is heroId at number 1, written
    /// only when non-null.
    /// </summary>
    private static void Write(net.velmevel.proto.MsgAllianceGuardianRecallReq a, ProtoBuf.ProtoWriter b) {
        if(((object)a).GetType() != typeof(net.velmevel.proto.MsgAllianceGuardianRecallReq))
            {TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgAllianceGuardianRecallReq), ((object)a).GetType());}
        {
            string c = a.heroId;
            if(c != null) {
                ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, b);
                ProtoWriter.WriteString(c, b);
            }
        }
        ProtoWriter.AppendExtensionData(a, b);
    }
    #endregion
    #region Read net.velmevel.proto.MsgAllianceGuardianRecallReq
    /// <summary>
    /// Decodes the recall request; with no field 1 on the wire, heroId keeps its prior value.
    /// </summary>
    private static net.velmevel.proto.MsgAllianceGuardianRecallReq Read(net.velmevel.proto.MsgAllianceGuardianRecallReq instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        switch(num) {
            case 1:
                if(instance == null) { instance = new net.velmevel.proto.MsgAllianceGuardianRecallReq(); ProtoReader.NoteObject(instance, source); }
                {
                    var x = source.ReadString();
                    if(x != null) instance.heroId = x;
                }
                break;
            default:
                if(instance == null) { instance = new net.velmevel.proto.MsgAllianceGuardianRecallReq(); ProtoReader.NoteObject(instance, source); }
                source.AppendExtensionData(instance);
                break;
        }
        // A recall request with no fields still returns a new object rather than null.
        if(instance == null) { instance = new net.velmevel.proto.MsgAllianceGuardianRecallReq(); ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    #endregion
    #region Write net.velmevel.proto.MsgAllianceGuardianRecallRsp
    /// <summary>
    /// Encodes MsgAllianceGuardianRecallRsp the same way as the request: heroId at field 1 when
    /// non-null, then extension data.
    /// </summary>
    private static void Write(net.velmevel.proto.MsgAllianceGuardianRecallRsp a, ProtoBuf.ProtoWriter b) {
        if(((object)a).GetType() != typeof(net.velmevel.proto.MsgAllianceGuardianRecallRsp))
            {TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgAllianceGuardianRecallRsp), ((object)a).GetType());}
        {
            string c = a.heroId;
            if(c != null) {
                ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, b);
                ProtoWriter.WriteString(c, b);
            }
        }
        ProtoWriter.AppendExtensionData(a, b);
    }
    #endregion
    #region Read net.velmevel.proto.MsgAllianceGuardianRecallRsp
    /// <summary>
    /// Decodes the recall response; it has the same structure as the request reader and differs
    /// only in the type it creates.
    /// </summary>
    private static net.velmevel.proto.MsgAllianceGuardianRecallRsp Read(net.velmevel.proto.MsgAllianceGuardianRecallRsp instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        switch(num) {
            case 1:
                if(instance == null) { instance = new net.velmevel.proto.MsgAllianceGuardianRecallRsp(); ProtoReader.NoteObject(instance, source); }
                {
                    var x = source.ReadString();
                    if(x != null) instance.heroId = x;
                }
                break;
            default:
                if(instance == null) { instance = new net.velmevel.proto.MsgAllianceGuardianRecallRsp(); ProtoReader.NoteObject(instance, source); }
                source.AppendExtensionData(instance);
                break;
        }
        if(instance == null) { instance = new net.velmevel.proto.MsgAllianceGuardianRecallRsp(); ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    #endregion
    #region Write net.velmevel.proto.MsgAllianceGuardiansHireableReq
    /// <summary>
    /// Encodes MsgAllianceGuardiansHireableReq, whose only known field is the BattleMode mode at
    /// field 1.
    /// </summary>
    private static void Write(net.velmevel.proto.MsgAllianceGuardiansHireableReq a, ProtoBuf.ProtoWriter b) {
        if(((object)a).GetType() != typeof(net.velmevel.proto.MsgAllianceGuardiansHireableReq))
            {TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgAllianceGuardiansHireableReq), ((object)a).GetType());}
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
        // Each BattleMode member is mapped by hand to its wire number; for example,
        // BATTLE_MODE_DUNGEON is written as 4. Any other value, such as an int cast to BattleMode,
        // reaches ThrowEnumException after the field header is already written, which aborts the
        // write. Adding a BattleMode member needs a new case here and in the reader.
        switch(a.mode) {
            case net.velmevel.proto.BattleMode.BATTLE_MODE_CAMPAIGN: ProtoWriter.WriteInt32(0, b); break;
            case net.velmevel.proto.BattleMode.BATTLE_MODE_SIEGE: ProtoWriter.WriteInt32(1, b); break;
            case net.velmevel.proto.BattleMode.BATTLE_MODE_CRUSADER: ProtoWriter.WriteInt32(2, b); break;
            case net.velmevel.proto.BattleMode.BATTLE_MODE_TUTORIAL: ProtoWriter.WriteInt32(3, b); break;
            case net.velmevel.proto.BattleMode.BATTLE_MODE_DUNGEON: ProtoWriter.WriteInt32(4, b); break;
            case net.velmevel.proto.BattleMode.BATTLE_MODE_TOURNAMENT: ProtoWriter.WriteInt32(5, b); break;
            default: ProtoWriter.ThrowEnumException(b, a.mode); break;
        }
        ProtoWriter.AppendExtensionData(a, b);
    }
    #endregion
    #region Read net.velmevel.proto.MsgAllianceGuardiansHireableReq
    /// <summary>
    /// Decodes the hireable request, turning field 1's integer back into a BattleMode.
    /// </summary>
    private static net.velmevel.proto.MsgAllianceGuardiansHireableReq Read(net.velmevel.proto.MsgAllianceGuardiansHireableReq instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        switch(num) {
            case 1:
                if(instance == null) { instance = new net.velmevel.proto.MsgAllianceGuardiansHireableReq(); ProtoReader.NoteObject(instance, source); }
                {
                    int x = source.ReadInt32();
                    // This is the inverse of the writer's mapping: 0 gives BATTLE_MODE_CAMPAIGN
                    // and 5 gives BATTLE_MODE_TOURNAMENT. A number outside 0 to 5, such as 6,
                    // throws through ThrowEnumException and fails the whole message instead of
                    // landing in extension data.
                    switch(x) {
                        case 0: instance.mode = net.velmevel.proto.BattleMode.BATTLE_MODE_CAMPAIGN; break;
                        case 1: instance.mode = net.velmevel.proto.BattleMode.BATTLE_MODE_SIEGE; break;
                        case 2: instance.mode = net.velmevel.proto.BattleMode.BATTLE_MODE_CRUSADER; break;
                        case 3: instance.mode = net.velmevel.proto.BattleMode.BATTLE_MODE_TUTORIAL; break;
                        case 4: instance.mode = net.velmevel.proto.BattleMode.BATTLE_MODE_DUNGEON; break;
                        case 5: instance.mode = net.velmevel.proto.BattleMode.BATTLE_MODE_TOURNAMENT; break;
                        default: source.ThrowEnumException(typeof(net.velmevel.proto.BattleMode), x); break;
                    }
                }
                break;
            default:
                if(instance == null) { instance = new net.velmevel.proto.MsgAllianceGuardiansHireableReq(); ProtoReader.NoteObject(instance, source); }
                source.AppendExtensionData(instance);
                break;
        }
        if(instance == null) { instance = new net.velmevel.proto.MsgAllianceGuardiansHireableReq(); ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    #endregion
    #region Write net.velmevel.proto.MsgAllianceGuardiansHireableRsp
    /// <summary>
    /// Encodes MsgAllianceGuardiansHireableRsp: each AllianceGuardianInfo in guardians becomes its
    /// own field-1 sub-item, in list order.
    /// </summary>
    private static void Write(net.velmevel.proto.MsgAllianceGuardiansHireableRsp a, ProtoBuf.ProtoWriter b) {
        if(((object)a).GetType() != typeof(net.velmevel.proto.MsgAllianceGuardiansHireableRsp))
            {TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgAllianceGuardiansHireableRsp), ((object)a).GetType());}
        {
            System.Collections.Generic.List<net.velmevel.proto.AllianceGuardianInfo> c = a.guardians;
            // A null or empty list writes no field 1 at all. Three guardians write three separate
            // field-1 records, each with its own header and length.
            if(c != null) {
                foreach(net.velmevel.proto.AllianceGuardianInfo d in c) {
                    // WireType.String marks the length-delimited form that every sub-message uses,
                    // not text.
                    ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, b);
                    var e = ProtoWriter.StartSubItem(d, b);
                    EvnoRia.Write(d, b);
                    ProtoWriter.EndSubItem(e, b);
                }
            }
        }
        ProtoWriter.AppendExtensionData(a, b);
    }
    #endregion
    #region Read net.velmevel.proto.MsgAllianceGuardiansHireableRsp
    /// <summary>
    /// Decodes the hireable response, collecting every field-1 record into instance.guardians.
    /// </summary>
    private static net.velmevel.proto.MsgAllianceGuardiansHireableRsp Read(net.velmevel.proto.MsgAllianceGuardiansHireableRsp instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        switch(num) {
            case 1:
                if(instance == null) { instance = new net.velmevel.proto.MsgAllianceGuardiansHireableRsp(); ProtoReader.NoteObject(instance, source); }
                {
                    // Field-1 records that arrive back to back are read in one pass:
                    // TryReadFieldHeader consumes the next header only if it carries the same
                    // number, and otherwise leaves it for the outer loop. Records separated by
                    // other fields are still gathered, since the outer loop comes back to this
                    // case.
                    int field = source.FieldNumber;
                    do {
                        var token = ProtoReader.StartSubItem(source);
                        // Each element is read with a null instance, so it gets its own object.
                        // Add appends, so guardians already in the list stay ahead of the decoded
                        // ones.
                        instance.guardians.Add(EvnoRia.Read((net.velmevel.proto.AllianceGuardianInfo)null, source));
                        ProtoReader.EndSubItem(token, source);
                    } while(source.TryReadFieldHeader(field));
                }
                break;
            default:
                if(instance == null) { instance = new net.velmevel.proto.MsgAllianceGuardiansHireableRsp(); ProtoReader.NoteObject(instance, source); }
                source.AppendExtensionData(instance);
                break;
        }
        if(instance == null) { instance = new net.velmevel.proto.MsgAllianceGuardiansHireableRsp(); ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    #endregion
    #region Write net.velmevel.proto.MsgAllianceGuardiansRsp
    /// <summary>
    /// Encodes MsgAllianceGuardiansRsp, whose guardians here is a single AllianceGuardiansDetail
    /// sub-message at field 1, not a list.
    /// </summary>
    private static void Write(net.velmevel.proto.MsgAllianceGuardiansRsp a, ProtoBuf.ProtoWriter b) {
        if(((object)a).GetType() != typeof(net.velmevel.proto.MsgAllianceGuardiansRsp))
            {TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgAllianceGuardiansRsp), ((object)a).GetType());}
        {
            net.velmevel.proto.AllianceGuardiansDetail c = a.guardians;
            // A null guardians writes nothing, and the reader then leaves guardians as it was, so
            // absence cannot be told apart from an unchanged value.
            if(c != null) {
                ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, b);
                var d = ProtoWriter.StartSubItem(c, b);
                EvnoRia.Write(c, b);
                ProtoWriter.EndSubItem(d, b);
            }
        }
        ProtoWriter.AppendExtensionData(a, b);
    }
    #endregion
    #region Read net.velmevel.proto.MsgAllianceGuardiansRsp
    /// <summary>
    /// Decodes MsgAllianceGuardiansRsp, merging a repeated field 1 into the AllianceGuardiansDetail
    /// already held.
    /// </summary>
    private static net.velmevel.proto.MsgAllianceGuardiansRsp Read(net.velmevel.proto.MsgAllianceGuardiansRsp instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        switch(num) {
            case 1:
                if(instance == null) { instance = new net.velmevel.proto.MsgAllianceGuardiansRsp(); ProtoReader.NoteObject(instance, source); }
                {
                    var token = ProtoReader.StartSubItem(source);
                    // The nested Read runs inside the token's bounds. EndSubItem then closes those
                    // bounds, so the outer loop resumes with the next field of
                    // MsgAllianceGuardiansRsp.
                    instance.guardians = EvnoRia.Read(instance.guardians, source);
                    ProtoReader.EndSubItem(token, source);
                }
                break;
            default:
                if(instance == null) { instance = new net.velmevel.proto.MsgAllianceGuardiansRsp(); ProtoReader.NoteObject(instance, source); }
                source.AppendExtensionData(instance);
                break;
        }
        if(instance == null) { instance = new net.velmevel.proto.MsgAllianceGuardiansRsp(); ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    #endregion
    #region Write net.velmevel.proto.MsgAllianceJoinReq
    /// <summary>
    /// Encodes MsgAllianceJoinReq: allianceId as a 64-bit varint at field 1, written even when 0,
    /// followed by extension data.
    /// </summary>
    private static void Write(net.velmevel.proto.MsgAllianceJoinReq a, ProtoBuf.ProtoWriter b) {
        if(((object)a).GetType() != typeof(net.velmevel.proto.MsgAllianceJoinReq))
            {TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgAllianceJoinReq), ((object)a).GetType());}
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
        // As a Variant, an id of 1 takes one byte, 300 takes two, and any negative id takes ten.
        ProtoWriter.WriteInt64(a.allianceId, b);
        ProtoWriter.AppendExtensionData(a, b);
    }
    #endregion
    #region Read net.velmevel.proto.MsgAllianceJoinReq
    private static net.velmevel.proto.MsgAllianceJoinReq Read(net.velmevel.proto.MsgAllianceJoinReq instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        switch(num) {
            case 1:
                if(instance == null) { instance = new net.velmevel.proto.MsgAllianceJoinReq(); ProtoReader.NoteObject(instance, source); }
                // ReadInt64 takes the full 64-bit varint, so ids beyond the int range survive the
                // round trip.
                instance.allianceId = source.ReadInt64();
                break;
            default:
                if(instance == null) { instance = new net.velmevel.proto.MsgAllianceJoinReq(); ProtoReader.NoteObject(instance, source); }
                // Unrecognised fields go to extension data here too, so a request carrying extra
                // fields is still accepted.
                source.AppendExtensionData(instance);
                break;
        }
        if(instance == null) { instance = new net.velmevel.proto.MsgAllianceJoinReq(); ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    #endregion
    #region Write net.velmevel.proto.MsgAllianceJoinRsp
    /// <summary>
    /// Encodes MsgAllianceJoinRsp. Field 1 is optional and is gated by allianceIdSpecified rather
    /// than by its value, so an id of 0 is still sent when marked present, and nothing is sent when
    /// it is not.
    /// </summary>
    private static void Write(net.velmevel.proto.MsgAllianceJoinRsp a, ProtoBuf.ProtoWriter b) {
        if(((object)a).GetType() != typeof(net.velmevel.proto.MsgAllianceJoinRsp))
            {TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgAllianceJoinRsp), ((object)a).GetType());}
        if(a.allianceIdSpecified) {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
            ProtoWriter.WriteInt64(a.allianceId, b);
        }
        {
            // The AllianceDetail sub-message at field 2 is written only when non-null, bracketed
            // by the StartSubItem and EndSubItem pair.
            net.velmevel.proto.AllianceDetail c = a.alliance;
            if(c != null) {
                ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
                var d = ProtoWriter.StartSubItem(c, b);
                EvnoRia.Write(c, b);
                ProtoWriter.EndSubItem(d, b);
            }
        }
        ProtoWriter.AppendExtensionData(a, b);
    }
    #endregion
    #region Read net.velmevel.proto.MsgAllianceJoinRsp
    private static net.velmevel.proto.MsgAllianceJoinRsp Read(net.velmevel.proto.MsgAllianceJoinRsp instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        switch(num) {
            case 1:
                if(instance == null) { instance = new net.velmevel.proto.MsgAllianceJoinRsp(); ProtoReader.NoteObject(instance, source); }
                instance.allianceId = source.ReadInt64();
                // Marking the field present after reading keeps it on the wire if this object is
                // written again, even when the decoded id is 0.
                instance.allianceIdSpecified = true;
                break;
            case 2:
                if(instance == null) { instance = new net.velmevel.proto.MsgAllianceJoinRsp(); ProtoReader.NoteObject(instance, source); }
                {
                    var token = ProtoReader.StartSubItem(source);
                    // This is the same merge as elsewhere: a second field-2 record updates the
                    // AllianceDetail already read.
                    instance.alliance = EvnoRia.Read(instance.alliance, source);
                    ProtoReader.EndSubItem(token, source);
                }
                break;
            default:
                if(instance == null) { instance = new net.velmevel.proto.MsgAllianceJoinRsp(); ProtoReader.NoteObject(instance, source); }
                source.AppendExtensionData(instance);
                break;
        }
        if(instance == null) { instance = new net.velmevel.proto.MsgAllianceJoinRsp(); ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    #endregion
    #region Write net.velmevel.proto.MsgAllianceKickReq
    /// <summary>
    /// Encodes MsgAllianceKickReq with userId at field 1 when non-null, then any stored extension
    /// data.
    /// </summary>
    private static void Write(net.velmevel.proto.MsgAllianceKickReq a, ProtoBuf.ProtoWriter b) {
        if(((object)a).GetType() != typeof(net.velmevel.proto.MsgAllianceKickReq))
            {TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgAllianceKickReq), ((object)a).GetType());}
        {
            string c = a.userId;
            if(c != null) {
                ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, b);
                ProtoWriter.WriteString(c, b);
            }
        }
        ProtoWriter.AppendExtensionData(a, b);
    }
    #endregion
}
