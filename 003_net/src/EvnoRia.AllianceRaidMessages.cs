#pragma warning disable 1591, 0612, 3021
using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class EvnoRia : ProtoBuf.Meta.TypeModel {
    #region Read net.velmevel.proto.MsgAllianceKickReq
    /// <summary>
    /// Decodes a kick request into instance, or into a new one when instance is null, and returns
    /// it. ReadFieldHeader yields 0 at the end of the message or enclosing sub-item, which ends the
    /// loop. Any field number other than 1 goes to the extension store.
    /// </summary>
    private static net.velmevel.proto.MsgAllianceKickReq Read(net.velmevel.proto.MsgAllianceKickReq instance, ProtoBuf.ProtoReader source)
    {
        // Holds the current field number; a field 1 string header is tag byte 10, which
        // ReadFieldHeader reduces to 1.
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        switch(num) {
            
            case 1: 
                // The instance is created only once a field actually arrives, and it is registered
                // with the reader through NoteObject straight away.
                if(instance == null) { instance = new net.velmevel.proto.MsgAllianceKickReq(); ProtoReader.NoteObject(instance, source); }
                {
                    var x = source.ReadString();
                    // A null result leaves any value already on a caller-supplied instance
                    // untouched; otherwise a later field 1 overwrites an earlier one, so the last
                    // occurrence wins.
                    if(x != null) instance.userId = x;
                }	
                break;
            
            default:
                // Unknown fields are copied into the instance's extension object, which is why the
                // instance must exist first; they are re-emitted when the object is written.
                if(instance == null) { instance = new net.velmevel.proto.MsgAllianceKickReq(); ProtoReader.NoteObject(instance, source); }
                source.AppendExtensionData(instance);
                break;
        }
        // Reached with instance still null only when the input had no fields at all, e.g. a
        // zero-length payload, so the method never returns null.
        if(instance == null) { instance = new net.velmevel.proto.MsgAllianceKickReq(); ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    #endregion
    #region Write net.velmevel.proto.MsgAllianceKickRsp
    /// <summary>
    /// Serializes a kick response. The exact-type check throws through ThrowUnexpectedSubtype for
    /// any derived type instead of writing it as the base. A null userId is skipped, so a
    /// default-constructed response encodes as zero bytes unless extension data is present.
    /// </summary>
    private static void Write(net.velmevel.proto.MsgAllianceKickRsp a, ProtoBuf.ProtoWriter b) {
        if(((object)a).GetType() != typeof(net.velmevel.proto.MsgAllianceKickRsp))
            {TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgAllianceKickRsp), ((object)a).GetType());}
        {
            string c = a.userId;
            if(c != null) {
                // Tag 1 with wire type string is the single byte 10; WriteString then emits the
                // UTF-8 byte length and the bytes, so userId "ab" becomes 10 2 97 98.
                ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, b);
                ProtoWriter.WriteString(c, b);
            }
        }
        // Unknown fields captured on read are appended last, so they follow field 1 in the output
        // whatever their own numbers are.
        ProtoWriter.AppendExtensionData(a, b);
    }
    #endregion
    #region Read net.velmevel.proto.MsgAllianceKickRsp
    /// <summary>
    /// Decodes a kick response with the same rules as the request reader: field 1 as a string, lazy
    /// creation, extension capture, and a non-null result even for empty input.
    /// </summary>
    private static net.velmevel.proto.MsgAllianceKickRsp Read(net.velmevel.proto.MsgAllianceKickRsp instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        switch(num) {
            
            case 1: 
                if(instance == null) { instance = new net.velmevel.proto.MsgAllianceKickRsp(); ProtoReader.NoteObject(instance, source); }
                {
                    var x = source.ReadString();
                    if(x != null) instance.userId = x;
                }	
                break;
            
            default:
                if(instance == null) { instance = new net.velmevel.proto.MsgAllianceKickRsp(); ProtoReader.NoteObject(instance, source); }
                source.AppendExtensionData(instance);
                break;
        }
        if(instance == null) { instance = new net.velmevel.proto.MsgAllianceKickRsp(); ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    #endregion
    #region Write net.velmevel.proto.MsgAllianceListRsp
    /// <summary>
    /// Writes each alliance as a separate field 1 entry rather than one packed block: every element
    /// gets its own tag byte 10, then a length prefix and the bytes produced by the AllianceBrief
    /// Write overload.
    /// </summary>
    private static void Write(net.velmevel.proto.MsgAllianceListRsp a, ProtoBuf.ProtoWriter b) {
        if(((object)a).GetType() != typeof(net.velmevel.proto.MsgAllianceListRsp))
            {TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgAllianceListRsp), ((object)a).GetType());}
        {
            System.Collections.Generic.List<net.velmevel.proto.AllianceBrief> c = a.alliances;
            if(c != null) {
                // The struct enumerator is disposed in the finally block even if writing an
                // element throws.
                System.Collections.Generic.List<net.velmevel.proto.AllianceBrief>.Enumerator e = c.GetEnumerator();
                try {
                    while(e.MoveNext()) {
                        net.velmevel.proto.AllianceBrief d = e.Current;
                        // The header has to precede StartSubItem, which sets up the length prefix
                        // that EndSubItem completes once the element's size is known.
                        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, b);
                        var f = ProtoWriter.StartSubItem(d, b);
                        // Fields of the element are written between the two sub-item calls, so
                        // they land inside its length-delimited span.
                        Write(d, b);
                        ProtoWriter.EndSubItem(f, b);
                    }
                } finally { ((IDisposable)e).Dispose(); }
            }
        }
        // Extension data goes after all list entries.
        ProtoWriter.AppendExtensionData(a, b);
    }
    #endregion
    #region Read net.velmevel.proto.MsgAllianceListRsp
    /// <summary>
    /// Decodes an alliance list reply. Field 1 entries are read as a run: after the first element,
    /// TryReadFieldHeader keeps consuming headers while they repeat the same field number, so three
    /// consecutive entries are handled in one pass through case 1. Entries separated by other
    /// fields start a new run on a later pass.
    /// </summary>
    private static net.velmevel.proto.MsgAllianceListRsp Read(net.velmevel.proto.MsgAllianceListRsp instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        switch(num) {
            
            case 1: 
                if(instance == null) { instance = new net.velmevel.proto.MsgAllianceListRsp(); ProtoReader.NoteObject(instance, source); }
                {
                    var x = instance.alliances;
                    // Reuses the list already on the instance when there is one, so reading into
                    // an existing object appends to its entries.
                    if(x == null) instance.alliances = x = new System.Collections.Generic.List<net.velmevel.proto.AllianceBrief>();
                    // Captures the field number that started the run, so TryReadFieldHeader only
                    // accepts a repeat of it; any other header is left for the outer loop.
                    var tmp6 = source.FieldNumber;
                    do {
                        // StartSubItem reads the length prefix and limits the reader to that many
                        // bytes, so the nested Read stops at the element's end when
                        // ReadFieldHeader returns 0 there.
                        var token = ProtoReader.StartSubItem(source);
                        // Passing null makes the AllianceBrief reader build a fresh element for
                        // each entry instead of merging into a previous one.
                        var newval = Read((global::net.velmevel.proto.AllianceBrief)null, source);
                        // EndSubItem restores the outer message's limit, so the next header is
                        // read from just after the element.
                        ProtoReader.EndSubItem(token, source);
                        x.Add(newval);
                    } while (source.TryReadFieldHeader(tmp6));
                }
                break;
            
            default:
                if(instance == null) { instance = new net.velmevel.proto.MsgAllianceListRsp(); ProtoReader.NoteObject(instance, source); }
                source.AppendExtensionData(instance);
                break;
        }
        if(instance == null) { instance = new net.velmevel.proto.MsgAllianceListRsp(); ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    #endregion
    #region Write net.velmevel.proto.MsgAllianceRaidsBriefRsp
    /// <summary>
    /// Writes the raid overview: alliancePoint unconditionally as field 1, then each chapter brief
    /// as its own field 2 sub-message. With alliancePoint 5 and no chapters, the output is the two
    /// bytes 8 5.
    /// </summary>
    private static void Write(net.velmevel.proto.MsgAllianceRaidsBriefRsp a, ProtoBuf.ProtoWriter b) {
        if(((object)a).GetType() != typeof(net.velmevel.proto.MsgAllianceRaidsBriefRsp))
            {TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgAllianceRaidsBriefRsp), ((object)a).GetType());}
        {
            int c = a.alliancePoint;
            // Field 1 as a varint has tag byte 8; a negative total would take 10 value bytes from
            // WriteInt32.
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
            ProtoWriter.WriteInt32(c, b);
        }
        {
            System.Collections.Generic.List<net.velmevel.proto.AllianceRaidsChapterBrief> d = a.chapters;
            if(d != null) {
                System.Collections.Generic.List<net.velmevel.proto.AllianceRaidsChapterBrief>.Enumerator f = d.GetEnumerator();
                try {
                    while(f.MoveNext()) {
                        net.velmevel.proto.AllianceRaidsChapterBrief e = f.Current;
                        // The tag for field 2 with wire type string is (2 << 3) | 2 = 18, repeated
                        // before every chapter.
                        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
                        var g = ProtoWriter.StartSubItem(e, b);
                        Write(e, b);
                        ProtoWriter.EndSubItem(g, b);
                    }
                } finally { ((IDisposable)f).Dispose(); }
            }
        }
        // Extension data follows the last chapter entry.
        ProtoWriter.AppendExtensionData(a, b);
    }
    #endregion
    #region Read net.velmevel.proto.MsgAllianceRaidsBriefRsp
    /// <summary>
    /// Decodes the raid overview, accepting fields in any order: a later field 1 overwrites
    /// alliancePoint, and each run of field 2 entries goes through the AllianceRaidsChapterBrief
    /// overload.
    /// </summary>
    private static net.velmevel.proto.MsgAllianceRaidsBriefRsp Read(net.velmevel.proto.MsgAllianceRaidsBriefRsp instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        switch(num) {
            
            case 1: 
                if(instance == null) { instance = new net.velmevel.proto.MsgAllianceRaidsBriefRsp(); ProtoReader.NoteObject(instance, source); }
                {
                    // Assigned with no null check because an int has no missing value; an absent
                    // field 1 leaves the prior value, which is 0 on a new instance.
                    int x = source.ReadInt32();
                    instance.alliancePoint = x;
                }
                break;
            
            case 2: 
                if(instance == null) { instance = new net.velmevel.proto.MsgAllianceRaidsBriefRsp(); ProtoReader.NoteObject(instance, source); }
                {
                    var x = instance.chapters;
                    // As in the alliance list reader, an existing chapters list on the instance is
                    // appended to.
                    if(x == null) x = new System.Collections.Generic.List<net.velmevel.proto.AllianceRaidsChapterBrief>();
                    var tmp6 = source.FieldNumber;
                    do {
                        var token = ProtoReader.StartSubItem(source);
                        var newval = Read((global::net.velmevel.proto.AllianceRaidsChapterBrief)null, source);
                        ProtoReader.EndSubItem(token, source);
                        x.Add(newval);
                    } while (source.TryReadFieldHeader(tmp6));
                }
                break;
            
            default:
                if(instance == null) { instance = new net.velmevel.proto.MsgAllianceRaidsBriefRsp(); ProtoReader.NoteObject(instance, source); }
                source.AppendExtensionData(instance);
                break;
        }
        if(instance == null) { instance = new net.velmevel.proto.MsgAllianceRaidsBriefRsp(); ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    #endregion
    #region Write net.velmevel.proto.MsgAllianceRaidsChapterDetailReq
    /// <summary>
    /// Writes the chapter number as field 1 even when it is 0, so chapter 0 encodes as 8 0 and
    /// chapter 3 as 8 3, with extension data after it.
    /// </summary>
    private static void Write(net.velmevel.proto.MsgAllianceRaidsChapterDetailReq a, ProtoBuf.ProtoWriter b) {
        if(((object)a).GetType() != typeof(net.velmevel.proto.MsgAllianceRaidsChapterDetailReq))
            {TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgAllianceRaidsChapterDetailReq), ((object)a).GetType());}
        {
            int c = a.chapter;
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
            ProtoWriter.WriteInt32(c, b);
        }
        ProtoWriter.AppendExtensionData(a, b);
    }
    #endregion
    #region Read net.velmevel.proto.MsgAllianceRaidsChapterDetailReq
    /// <summary>
    /// Decodes the chapter detail request; if field 1 repeats, the last value read is kept, and any
    /// other field number is stored as extension data.
    /// </summary>
    private static net.velmevel.proto.MsgAllianceRaidsChapterDetailReq Read(net.velmevel.proto.MsgAllianceRaidsChapterDetailReq instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        switch(num) {
            
            case 1: 
                if(instance == null) { instance = new net.velmevel.proto.MsgAllianceRaidsChapterDetailReq(); ProtoReader.NoteObject(instance, source); }
                {
                    int x = source.ReadInt32();
                    instance.chapter = x;
                }
                break;
            
            default:
                if(instance == null) { instance = new net.velmevel.proto.MsgAllianceRaidsChapterDetailReq(); ProtoReader.NoteObject(instance, source); }
                source.AppendExtensionData(instance);
                break;
        }
        if(instance == null) { instance = new net.velmevel.proto.MsgAllianceRaidsChapterDetailReq(); ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    #endregion
    #region Write net.velmevel.proto.MsgAllianceRaidsChapterDetailRsp
    /// <summary>
    /// Writes the chapter detail reply. The nested AllianceRaidsChapter is emitted as one
    /// length-delimited field 1 only when present, so a null chapter yields an empty message apart
    /// from extension data.
    /// </summary>
    private static void Write(net.velmevel.proto.MsgAllianceRaidsChapterDetailRsp a, ProtoBuf.ProtoWriter b) {
        if(((object)a).GetType() != typeof(net.velmevel.proto.MsgAllianceRaidsChapterDetailRsp))
            {TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgAllianceRaidsChapterDetailRsp), ((object)a).GetType());}
        {
            net.velmevel.proto.AllianceRaidsChapter c = a.chapter;
            if(c != null) {
                ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, b);
                // Bytes written by the AllianceRaidsChapter overload between these calls form the
                // sub-message body whose length prefix EndSubItem completes.
                var d = ProtoWriter.StartSubItem(c, b);
                Write(c, b);
                ProtoWriter.EndSubItem(d, b);
            }
        }
        ProtoWriter.AppendExtensionData(a, b);
    }
    #endregion
    #region Read net.velmevel.proto.MsgAllianceRaidsChapterDetailRsp
    /// <summary>
    /// Decodes the chapter detail reply, merging into any chapter already on the instance rather
    /// than discarding it.
    /// </summary>
    private static net.velmevel.proto.MsgAllianceRaidsChapterDetailRsp Read(net.velmevel.proto.MsgAllianceRaidsChapterDetailRsp instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        switch(num) {
            
            case 1: 
                if(instance == null) { instance = new net.velmevel.proto.MsgAllianceRaidsChapterDetailRsp(); ProtoReader.NoteObject(instance, source); }
                {
                    var x = instance.chapter;
                    var token = ProtoReader.StartSubItem(source);
                    // Passing the current chapter lets the nested reader fill that same object,
                    // and when it is null the nested reader creates one; if field 1 appears twice,
                    // the second occurrence merges into the first, as protobuf merging of
                    // sub-messages expects.
                    var newval = Read(x, source);
                    ProtoReader.EndSubItem(token, source);
                    // Assigning the result back matters when x was null and the nested reader
                    // created a new chapter.
                    if(newval != null) instance.chapter = newval;
				}	
                break;
            
            default:
                if(instance == null) { instance = new net.velmevel.proto.MsgAllianceRaidsChapterDetailRsp(); ProtoReader.NoteObject(instance, source); }
                source.AppendExtensionData(instance);
                break;
        }
        if(instance == null) { instance = new net.velmevel.proto.MsgAllianceRaidsChapterDetailRsp(); ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    #endregion
    #region Write net.velmevel.proto.MsgAllianceRaidsChapterResetReq
    /// <summary>
    /// Uses the same encoding as the detail request: chapter as an always-present varint field 1,
    /// then extension data.
    /// </summary>
    private static void Write(net.velmevel.proto.MsgAllianceRaidsChapterResetReq a, ProtoBuf.ProtoWriter b) {
        if(((object)a).GetType() != typeof(net.velmevel.proto.MsgAllianceRaidsChapterResetReq))
            {TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgAllianceRaidsChapterResetReq), ((object)a).GetType());}
        {
            int c = a.chapter;
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
            ProtoWriter.WriteInt32(c, b);
        }
        ProtoWriter.AppendExtensionData(a, b);
    }
    #endregion
    #region Read net.velmevel.proto.MsgAllianceRaidsChapterResetReq
    /// <summary>
    /// Decodes a reset request; an empty payload yields a request with chapter 0.
    /// </summary>
    private static net.velmevel.proto.MsgAllianceRaidsChapterResetReq Read(net.velmevel.proto.MsgAllianceRaidsChapterResetReq instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        switch(num) {
            
            case 1: 
                if(instance == null) { instance = new net.velmevel.proto.MsgAllianceRaidsChapterResetReq(); ProtoReader.NoteObject(instance, source); }
                {
                    int x = source.ReadInt32();
                    instance.chapter = x;
                }
                break;
            
            default:
                if(instance == null) { instance = new net.velmevel.proto.MsgAllianceRaidsChapterResetReq(); ProtoReader.NoteObject(instance, source); }
                source.AppendExtensionData(instance);
                break;
        }
        if(instance == null) { instance = new net.velmevel.proto.MsgAllianceRaidsChapterResetReq(); ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    #endregion
    #region Write net.velmevel.proto.MsgAllianceRaidsChapterResetRsp
    /// <summary>
    /// Writes the reset reply's chapter brief as a field 1 sub-message through the
    /// AllianceRaidsChapterBrief overload, and skips it when null.
    /// </summary>
    private static void Write(net.velmevel.proto.MsgAllianceRaidsChapterResetRsp a, ProtoBuf.ProtoWriter b) {
        if(((object)a).GetType() != typeof(net.velmevel.proto.MsgAllianceRaidsChapterResetRsp))
            {TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgAllianceRaidsChapterResetRsp), ((object)a).GetType());}
        {
            net.velmevel.proto.AllianceRaidsChapterBrief c = a.chapter;
            if(c != null) {
                ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, b);
                var d = ProtoWriter.StartSubItem(c, b);
                Write(c, b);
                ProtoWriter.EndSubItem(d, b);
            }
        }
        ProtoWriter.AppendExtensionData(a, b);
    }
    #endregion
    #region Read net.velmevel.proto.MsgAllianceRaidsChapterResetRsp
    /// <summary>
    /// Decodes the reset reply, merging a field 1 brief into any brief already on the instance.
    /// </summary>
    private static net.velmevel.proto.MsgAllianceRaidsChapterResetRsp Read(net.velmevel.proto.MsgAllianceRaidsChapterResetRsp instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        switch(num) {
            
            case 1: 
                if(instance == null) { instance = new net.velmevel.proto.MsgAllianceRaidsChapterResetRsp(); ProtoReader.NoteObject(instance, source); }
                {
                    var x = instance.chapter;
                    var token = ProtoReader.StartSubItem(source);
                    // The nested reader receives the existing brief to update in place, and only a
                    // non-null result replaces the stored one.
                    var newval = Read(x, source);
                    ProtoReader.EndSubItem(token, source);
                    if(newval != null) instance.chapter = newval;
				}	
                break;
            
            default:
                if(instance == null) { instance = new net.velmevel.proto.MsgAllianceRaidsChapterResetRsp(); ProtoReader.NoteObject(instance, source); }
                source.AppendExtensionData(instance);
                break;
        }
        if(instance == null) { instance = new net.velmevel.proto.MsgAllianceRaidsChapterResetRsp(); ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    #endregion
    #region Write net.velmevel.proto.MsgAllianceRaidsLootDetailReq
    /// <summary>
    /// Writes the loot log request; a negative chapter such as -1 comes out as tag 8 followed by
    /// ten varint bytes, because WriteInt32 sign-extends to 64 bits.
    /// </summary>
    private static void Write(net.velmevel.proto.MsgAllianceRaidsLootDetailReq a, ProtoBuf.ProtoWriter b) {
        if(((object)a).GetType() != typeof(net.velmevel.proto.MsgAllianceRaidsLootDetailReq))
            {TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgAllianceRaidsLootDetailReq), ((object)a).GetType());}
        {
            int c = a.chapter;
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
            ProtoWriter.WriteInt32(c, b);
        }
        ProtoWriter.AppendExtensionData(a, b);
    }
    #endregion
    #region Read net.velmevel.proto.MsgAllianceRaidsLootDetailReq
    /// <summary>
    /// Decodes the loot log request; ReadInt32 narrows the varint back to 32 bits, so a negative
    /// chapter written by the matching Write reads back as the same value.
    /// </summary>
    private static net.velmevel.proto.MsgAllianceRaidsLootDetailReq Read(net.velmevel.proto.MsgAllianceRaidsLootDetailReq instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        switch(num) {
            
            case 1: 
                if(instance == null) { instance = new net.velmevel.proto.MsgAllianceRaidsLootDetailReq(); ProtoReader.NoteObject(instance, source); }
                {
                    int x = source.ReadInt32();
                    instance.chapter = x;
                }
                break;
            
            default:
                if(instance == null) { instance = new net.velmevel.proto.MsgAllianceRaidsLootDetailReq(); ProtoReader.NoteObject(instance, source); }
                source.AppendExtensionData(instance);
                break;
        }
        if(instance == null) { instance = new net.velmevel.proto.MsgAllianceRaidsLootDetailReq(); ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    #endregion
    #region Write net.velmevel.proto.MsgAllianceRaidsLootDetailRsp
    /// <summary>
    /// Writes the loot log reply, which carries only the chapter number as field 1 plus extension
    /// data.
    /// </summary>
    private static void Write(net.velmevel.proto.MsgAllianceRaidsLootDetailRsp a, ProtoBuf.ProtoWriter b) {
        if(((object)a).GetType() != typeof(net.velmevel.proto.MsgAllianceRaidsLootDetailRsp))
            {TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgAllianceRaidsLootDetailRsp), ((object)a).GetType());}
        {
            int c = a.chapter;
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
            ProtoWriter.WriteInt32(c, b);
        }
        ProtoWriter.AppendExtensionData(a, b);
    }
    #endregion
    #region Read net.velmevel.proto.MsgAllianceRaidsLootDetailRsp
    /// <summary>
    /// Decodes the loot log reply; fields other than 1 end up in the extension store, so data
    /// beyond the chapter is kept for re-serialization.
    /// </summary>
    private static net.velmevel.proto.MsgAllianceRaidsLootDetailRsp Read(net.velmevel.proto.MsgAllianceRaidsLootDetailRsp instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        switch(num) {
            
            case 1: 
                if(instance == null) { instance = new net.velmevel.proto.MsgAllianceRaidsLootDetailRsp(); ProtoReader.NoteObject(instance, source); }
                {
                    int x = source.ReadInt32();
                    instance.chapter = x;
                }
                break;
            
            default:
                if(instance == null) { instance = new net.velmevel.proto.MsgAllianceRaidsLootDetailRsp(); ProtoReader.NoteObject(instance, source); }
                source.AppendExtensionData(instance);
                break;
        }
        if(instance == null) { instance = new net.velmevel.proto.MsgAllianceRaidsLootDetailRsp(); ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    #endregion
    #region Write net.velmevel.proto.MsgAllianceRaidsLootRequestReq
    /// <summary>
    /// Writes a loot claim: chapter always as field 1, item as field 2 only when non-null, and
    /// request always as field 3. For chapter 2, item "x" and request true, the bytes are 8 2, 18 1
    /// 120, 24 1.
    /// </summary>
    private static void Write(net.velmevel.proto.MsgAllianceRaidsLootRequestReq a, ProtoBuf.ProtoWriter b) {
        if(((object)a).GetType() != typeof(net.velmevel.proto.MsgAllianceRaidsLootRequestReq))
            {TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgAllianceRaidsLootRequestReq), ((object)a).GetType());}
        {
            int c = a.chapter;
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
            ProtoWriter.WriteInt32(c, b);
        }
        {
            string d = a.item;
            if(d != null) {
                ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
                ProtoWriter.WriteString(d, b);
            }
        }
        {
            bool e = a.request;
            // A boolean varint is 1 for true and 0 for false, so this field costs two bytes either
            // way.
            ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, b);
            ProtoWriter.WriteBoolean(e, b);
        }
        ProtoWriter.AppendExtensionData(a, b);
    }
    #endregion
    #region Read net.velmevel.proto.MsgAllianceRaidsLootRequestReq
    /// <summary>
    /// Decodes a loot claim; the three known fields may arrive in any order or repeat, with the
    /// last occurrence winning, and a missing item stays null on a new instance.
    /// </summary>
    private static net.velmevel.proto.MsgAllianceRaidsLootRequestReq Read(net.velmevel.proto.MsgAllianceRaidsLootRequestReq instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        switch(num) {
            
            case 1: 
                if(instance == null) { instance = new net.velmevel.proto.MsgAllianceRaidsLootRequestReq(); ProtoReader.NoteObject(instance, source); }
                {
                    int x = source.ReadInt32();
                    instance.chapter = x;
                }
                break;
            
            case 2: 
                if(instance == null) { instance = new net.velmevel.proto.MsgAllianceRaidsLootRequestReq(); ProtoReader.NoteObject(instance, source); }
                {
                    var x = source.ReadString();
                    // Keeps any item already on the instance when the read gives null.
                    if(x != null) instance.item = x;
                }	
                break;
            
            case 3: 
                if(instance == null) { instance = new net.velmevel.proto.MsgAllianceRaidsLootRequestReq(); ProtoReader.NoteObject(instance, source); }
                {
                    bool x = source.ReadBoolean();
                    instance.request = x;
                }
                break;
            
            default:
                if(instance == null) { instance = new net.velmevel.proto.MsgAllianceRaidsLootRequestReq(); ProtoReader.NoteObject(instance, source); }
                source.AppendExtensionData(instance);
                break;
        }
        if(instance == null) { instance = new net.velmevel.proto.MsgAllianceRaidsLootRequestReq(); ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    #endregion
    #region Write net.velmevel.proto.MsgAllianceRaidsLootRequestRsp
    /// <summary>
    /// Writes the claim reply's request queue as a field 1 sub-message through the
    /// AllianceRaidsRequestQueue overload, and omits it when null.
    /// </summary>
    private static void Write(net.velmevel.proto.MsgAllianceRaidsLootRequestRsp a, ProtoBuf.ProtoWriter b) {
        if(((object)a).GetType() != typeof(net.velmevel.proto.MsgAllianceRaidsLootRequestRsp))
            {TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgAllianceRaidsLootRequestRsp), ((object)a).GetType());}
        {
            net.velmevel.proto.AllianceRaidsRequestQueue c = a.queue;
            if(c != null) {
                ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, b);
                var d = ProtoWriter.StartSubItem(c, b);
                Write(c, b);
                ProtoWriter.EndSubItem(d, b);
            }
        }
        ProtoWriter.AppendExtensionData(a, b);
    }
    #endregion
    #region Read net.velmevel.proto.MsgAllianceRaidsLootRequestRsp
    /// <summary>
    /// Decodes the claim reply, updating an existing queue in place when the instance already has
    /// one.
    /// </summary>
    private static net.velmevel.proto.MsgAllianceRaidsLootRequestRsp Read(net.velmevel.proto.MsgAllianceRaidsLootRequestRsp instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        switch(num) {
            
            case 1: 
                if(instance == null) { instance = new net.velmevel.proto.MsgAllianceRaidsLootRequestRsp(); ProtoReader.NoteObject(instance, source); }
                {
                    var x = instance.queue;
                    var token = ProtoReader.StartSubItem(source);
                    var newval = Read(x, source);
                    ProtoReader.EndSubItem(token, source);
                    if(newval != null) instance.queue = newval;
				}	
                break;
            
            default:
                if(instance == null) { instance = new net.velmevel.proto.MsgAllianceRaidsLootRequestRsp(); ProtoReader.NoteObject(instance, source); }
                source.AppendExtensionData(instance);
                break;
        }
        if(instance == null) { instance = new net.velmevel.proto.MsgAllianceRaidsLootRequestRsp(); ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    #endregion
    #region Write net.velmevel.proto.MsgAllianceRepositionReq
    /// <summary>
    /// Writes a rank change: userId as field 1 when non-null, then promote as field 2 always, so a
    /// request holding only promote false is the two bytes 16 0.
    /// </summary>
    private static void Write(net.velmevel.proto.MsgAllianceRepositionReq a, ProtoBuf.ProtoWriter b) {
        if(((object)a).GetType() != typeof(net.velmevel.proto.MsgAllianceRepositionReq))
            {TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgAllianceRepositionReq), ((object)a).GetType());}
        {
            string c = a.userId;
            if(c != null) {
                ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, b);
                ProtoWriter.WriteString(c, b);
            }
        }
        {
            bool d = a.promote;
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, b);
            ProtoWriter.WriteBoolean(d, b);
        }
        ProtoWriter.AppendExtensionData(a, b);
    }
    #endregion
    #region Read net.velmevel.proto.MsgAllianceRepositionReq
    /// <summary>
    /// Decodes a rank change request; a payload without field 2 leaves promote false on a new
    /// instance, which looks the same as an explicit false.
    /// </summary>
    private static net.velmevel.proto.MsgAllianceRepositionReq Read(net.velmevel.proto.MsgAllianceRepositionReq instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        switch(num) {
            
            case 1: 
                if(instance == null) { instance = new net.velmevel.proto.MsgAllianceRepositionReq(); ProtoReader.NoteObject(instance, source); }
                {
                    var x = source.ReadString();
                    if(x != null) instance.userId = x;
                }	
                break;
            
            case 2: 
                if(instance == null) { instance = new net.velmevel.proto.MsgAllianceRepositionReq(); ProtoReader.NoteObject(instance, source); }
                {
                    bool x = source.ReadBoolean();
                    instance.promote = x;
                }
                break;
            
            default:
                if(instance == null) { instance = new net.velmevel.proto.MsgAllianceRepositionReq(); ProtoReader.NoteObject(instance, source); }
                source.AppendExtensionData(instance);
                break;
        }
        // Guarantees a non-null request even for an empty payload, with userId null and promote
        // false.
        if(instance == null) { instance = new net.velmevel.proto.MsgAllianceRepositionReq(); ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    #endregion
}
#pragma warning restore 1591, 0612, 3021
