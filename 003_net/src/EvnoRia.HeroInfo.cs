/*
 * Converts several protobuf message types and one enum to and from the protobuf wire format
 * through explicit protobuf-net reader and writer calls, as part of the partial EvnoRia type
 * model. Each message Write first rejects subclasses, then emits its fields in ascending
 * field-number order, and ends by appending any unknown fields kept on the object. Each message
 * Read loops over field headers until the reader reports 0, dispatches on the field number,
 * creates the target instance on first need, and sets the matching Specified flag for optional
 * fields. Enum values pass through explicit switches in both directions, and any unmapped value
 * throws. The nested Rune value goes through the reader's and writer's sub-item calls and a
 * separate Rune overload of Write and Read.
 */
using System;

public sealed partial class EvnoRia : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Writes one GameThingInfo as a sequence of tagged fields numbered 1 to 5, with the nested
    /// Rune as a length-delimited sub-message. A null obj fails at the GetType call, so callers
    /// must pass an instance.
    /// </summary>
    private static void Write(net.velmevel.proto.GameThingInfo obj, ProtoBuf.ProtoWriter writer)
    {
        // Only the exact GameThingInfo type is accepted, because this writer emits only the fields
        // declared on that type; any derived instance makes ThrowUnexpectedSubtype throw before
        // anything is written.
        if (obj.GetType() != typeof(net.velmevel.proto.GameThingInfo)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.GameThingInfo), obj.GetType());
        {
        
            // The thing field has no Specified flag, so it is written on every call, including
            // when it holds the enum's zero member.
            net.velmevel.proto.GameThing value = obj.thing;
            // The header for field 1 with varint wire type encodes as (1 << 3) | 0 = 0x08.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            switch (value)
            {
                // The C# members map to explicit wire numbers. The mapped numbers run 0 to 9 and
                // then 21 to 30, so 10 through 20 have no member and are rejected by Read.
                case net.velmevel.proto.GameThing.GameNone: ProtoBuf.ProtoWriter.WriteInt32(0, writer); break;
                case net.velmevel.proto.GameThing.GameCashCurrency: ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
                case net.velmevel.proto.GameThing.GameGemCurrency: ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
                case net.velmevel.proto.GameThing.GameGoldCurrency: ProtoBuf.ProtoWriter.WriteInt32(3, writer); break;
                case net.velmevel.proto.GameThing.GameFoodCurrency: ProtoBuf.ProtoWriter.WriteInt32(4, writer); break;
                case net.velmevel.proto.GameThing.GameAbilityCurrency: ProtoBuf.ProtoWriter.WriteInt32(5, writer); break;
                case net.velmevel.proto.GameThing.GamePvpTicket: ProtoBuf.ProtoWriter.WriteInt32(6, writer); break;
                case net.velmevel.proto.GameThing.GamePvpCurrency: ProtoBuf.ProtoWriter.WriteInt32(7, writer); break;
                case net.velmevel.proto.GameThing.GameTocCurrency: ProtoBuf.ProtoWriter.WriteInt32(8, writer); break;
                case net.velmevel.proto.GameThing.GameAllianceCurrency: ProtoBuf.ProtoWriter.WriteInt32(9, writer); break;
                // For example, GameExp is written as 21, so the field appears on the wire as the
                // bytes 0x08 0x15.
                case net.velmevel.proto.GameThing.GameExp: ProtoBuf.ProtoWriter.WriteInt32(21, writer); break;
                case net.velmevel.proto.GameThing.GameHeroExp: ProtoBuf.ProtoWriter.WriteInt32(22, writer); break;
                case net.velmevel.proto.GameThing.GameItem: ProtoBuf.ProtoWriter.WriteInt32(23, writer); break;
                case net.velmevel.proto.GameThing.GameRune: ProtoBuf.ProtoWriter.WriteInt32(24, writer); break;
                case net.velmevel.proto.GameThing.GameLoot: ProtoBuf.ProtoWriter.WriteInt32(25, writer); break;
                case net.velmevel.proto.GameThing.GameHero: ProtoBuf.ProtoWriter.WriteInt32(26, writer); break;
                case net.velmevel.proto.GameThing.GameEventPoint: ProtoBuf.ProtoWriter.WriteInt32(27, writer); break;
                case net.velmevel.proto.GameThing.GameMonthlyPackage: ProtoBuf.ProtoWriter.WriteInt32(28, writer); break;
                case net.velmevel.proto.GameThing.GamePlayerBuff: ProtoBuf.ProtoWriter.WriteInt32(29, writer); break;
                case net.velmevel.proto.GameThing.GameRuneGen: ProtoBuf.ProtoWriter.WriteInt32(30, writer); break;
                // Any enum value without a case, such as a cast integer, throws here instead of
                // writing an unmapped number.
                default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, value); break;
            }
        
            // count is written unconditionally, so a count of 0 still produces the two bytes 0x10
            // 0x00. A negative count takes ten varint bytes, as in the standard protobuf int32
            // encoding.
            int value1 = obj.count;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
        
            // key is written only when keySpecified is set and the string is non-null. A set flag
            // with a null key writes nothing, and the header is skipped as well, so no empty field
            // appears.
            if (obj.keySpecified)
            {
            
                string value2 = obj.key;
                if (value2 != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(value2,writer);
                }
            }
        
            // rune has no Specified flag. Whether it is present depends only on a non-null
            // reference.
            net.velmevel.proto.Rune value3 = obj.rune;
            if (value3 != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                // StartSubItem and EndSubItem bracket the nested message so that the writer can
                // emit its length prefix. The token must be passed back to EndSubItem for the same
                // writer, or the framing is left open.
                ProtoBuf.SubItemToken token =  ProtoBuf.ProtoWriter.StartSubItem(value3, writer);
                    // This call resolves to the Rune overload of Write, not to this method,
                    // because value3 is statically typed as Rune.
                    Write(value3, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        
            if (obj.noteSpecified)
            {
            
                string value4 = obj.note;
                if (value4 != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(value4,writer);
                }
            }
        
            // Unknown fields that Read stored on this object are re-emitted after the known
            // fields. This lets a message with newer field numbers pass through a decode and
            // re-encode without losing data.
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
    }

    /// <summary>
    /// Reads fields into obj until the current message or sub-message ends. When obj is non-null,
    /// the stream is merged into it: fields absent from the stream keep their old values, and
    /// Specified flags that are already true are never cleared. The method never returns null.
    /// </summary>
    private static net.velmevel.proto.GameThingInfo Read(net.velmevel.proto.GameThingInfo obj, ProtoBuf.ProtoReader reader)
    {
        // val is declared outside the loop and is overwritten each time field 1 appears, so with
        // duplicate field-1 entries the last one wins.
        net.velmevel.proto.GameThing val = default(net.velmevel.proto.GameThing);
        int fieldNumber;
        // ReadFieldHeader returns 0 at the end of the message or sub-item, which ends the loop.
        // Fields may arrive in any order, and each one is handled independently.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
        
            switch (fieldNumber)
            {
                case 1:
                    {
                        // The instance is created only when the first field arrives and is
                        // registered with the reader through NoteObject. Every case repeats this
                        // guard because any field number may come first.
                        if(obj == null) { var root = new net.velmevel.proto.GameThingInfo(); ProtoBuf.ProtoReader.NoteObject(root, reader); obj = root; }
                        // The wire value is read as a varint int32 and mapped back through the
                        // same number table that Write uses.
                        int value = reader.ReadInt32();
                        switch (value)
                        {
                            case 0: val = net.velmevel.proto.GameThing.GameNone; break;
                            case 1: val = net.velmevel.proto.GameThing.GameCashCurrency; break;
                            case 2: val = net.velmevel.proto.GameThing.GameGemCurrency; break;
                            case 3: val = net.velmevel.proto.GameThing.GameGoldCurrency; break;
                            case 4: val = net.velmevel.proto.GameThing.GameFoodCurrency; break;
                            case 5: val = net.velmevel.proto.GameThing.GameAbilityCurrency; break;
                            case 6: val = net.velmevel.proto.GameThing.GamePvpTicket; break;
                            case 7: val = net.velmevel.proto.GameThing.GamePvpCurrency; break;
                            case 8: val = net.velmevel.proto.GameThing.GameTocCurrency; break;
                            case 9: val = net.velmevel.proto.GameThing.GameAllianceCurrency; break;
                            case 21: val = net.velmevel.proto.GameThing.GameExp; break;
                            case 22: val = net.velmevel.proto.GameThing.GameHeroExp; break;
                            case 23: val = net.velmevel.proto.GameThing.GameItem; break;
                            case 24: val = net.velmevel.proto.GameThing.GameRune; break;
                            case 25: val = net.velmevel.proto.GameThing.GameLoot; break;
                            case 26: val = net.velmevel.proto.GameThing.GameHero; break;
                            case 27: val = net.velmevel.proto.GameThing.GameEventPoint; break;
                            case 28: val = net.velmevel.proto.GameThing.GameMonthlyPackage; break;
                            case 29: val = net.velmevel.proto.GameThing.GamePlayerBuff; break;
                            case 30: val = net.velmevel.proto.GameThing.GameRuneGen; break;
                            // Wire numbers 10 to 20, negatives, and anything above 30 throw here,
                            // so a stream carrying an unmapped enum value fails the whole read.
                            default: reader.ThrowEnumException(typeof(net.velmevel.proto.GameThing), value); break;
                        }
                        // A repeated field 1 simply overwrites the previous value, so only the
                        // last occurrence takes effect.
                        obj.thing = val;
                        continue;
                    }
                case 2:
                    {
                        if(obj == null) { var root = new net.velmevel.proto.GameThingInfo(); ProtoBuf.ProtoReader.NoteObject(root, reader); obj = root; }
                        int value = reader.ReadInt32();
                        obj.count = value;
                        continue;
                    }
                case 3:
                    {
                        if(obj == null) { var root = new net.velmevel.proto.GameThingInfo(); ProtoBuf.ProtoReader.NoteObject(root, reader); obj = root; }
                        string value = reader.ReadString();
                        // A null string leaves any existing key unchanged.
                        if(value!=null)
                        {
                            obj.key = value;
                        }
                        // keySpecified is set even when the string was null, so a following Write
                        // emits the key only if it is non-null.
                        obj.keySpecified = true;
                        continue;
                    }
                case 4:
                    {
                        if(obj == null) { var root = new net.velmevel.proto.GameThingInfo(); ProtoBuf.ProtoReader.NoteObject(root, reader); obj = root; }
                        // The current rune, possibly null, is handed to the nested Read so that a
                        // repeated field 4 merges into the same Rune instead of replacing it.
                        net.velmevel.proto.Rune value = obj.rune;
                        // StartSubItem limits the reader to the length-prefixed bytes of the
                        // nested message, so the inner read loop stops at its end. EndSubItem then
                        // moves the reader back to the outer message.
                        ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                        net.velmevel.proto.Rune value1 = Read(value, reader);
                        ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
                        // The nested Read result replaces obj.rune only when it is non-null, so an
                        // existing rune is never cleared by this step.
                        if(value1!=null)
                        {
                            obj.rune = value1;
                        }
                        continue;
                    }
                case 5:
                    {
                        if(obj == null) { var root = new net.velmevel.proto.GameThingInfo(); ProtoBuf.ProtoReader.NoteObject(root, reader); obj = root; }
                        string value = reader.ReadString();
                        if(value!=null)
                        {
                            obj.note = value;
                        }
                        obj.noteSpecified = true;
                        continue;
                    }
                default:
                    {
                        if(obj == null) { var root = new net.velmevel.proto.GameThingInfo(); ProtoBuf.ProtoReader.NoteObject(root, reader); obj = root; }
                    // Unrecognized field numbers are stored as extension data on obj, so Write can
                    // reproduce them later.
                    reader.AppendExtensionData(obj);
                    continue;
                    }
            }
        }
        // An empty message, one whose first header is already 0, still produces a new registered
        // instance. For a null obj, this keeps the return value non-null.
        if(obj == null) { var root = new net.velmevel.proto.GameThingInfo(); ProtoBuf.ProtoReader.NoteObject(root, reader); obj = root; }
        return obj;
    }

    /// <summary>
    /// Writes HeroExpSource with the type field always present and fields 2 to 7 each gated by its
    /// own Specified flag. The same exact-type check and null-obj precondition apply as for
    /// GameThingInfo.
    /// </summary>
    private static void Write(net.velmevel.proto.HeroExpSource obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(net.velmevel.proto.HeroExpSource)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.HeroExpSource), obj.GetType());
        {
        
            // type is always written. Only the four members with numbers 0 to 3 are accepted, and
            // any other value throws.
            net.velmevel.proto.HeroGetExpSourceType value = obj.type;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            switch (value)
            {
                case net.velmevel.proto.HeroGetExpSourceType.ExpSourceNone: ProtoBuf.ProtoWriter.WriteInt32(0, writer); break;
                case net.velmevel.proto.HeroGetExpSourceType.ExpSourceItem: ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
                case net.velmevel.proto.HeroGetExpSourceType.ExpSourceBattle: ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
                case net.velmevel.proto.HeroGetExpSourceType.ExpSourceActivity: ProtoBuf.ProtoWriter.WriteInt32(3, writer); break;
                default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, value); break;
            }
        
            // itemId needs both its flag and a non-null string. The integer fields that follow
            // need only their flag.
            if (obj.itemIdSpecified)
            {
            
                string value1 = obj.itemId;
                if (value1 != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(value1,writer);
                }
            }
        
            // For example, with battleIdSpecified true and battleId 5, this writes the header (3
            // << 3) | 0 = 0x18 followed by 0x05. With the flag false, nothing is written, even
            // when battleId is nonzero.
            if (obj.battleIdSpecified)
            {
            
                int value2 = obj.battleId;
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value2, writer);
            }
        
            if (obj.enemyIdSpecified)
            {
            
                int value3 = obj.enemyId;
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value3, writer);
            }
        
            if (obj.activitySpecified)
            {
            
                int value4 = obj.activity;
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value4, writer);
            }
        
            if (obj.expSpecified)
            {
            
                int value5 = obj.exp;
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value5, writer);
            }
        
            // itemCount, field 7, is the last known field. Extension data always comes after it.
            if (obj.itemCountSpecified)
            {
            
                int value6 = obj.itemCount;
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value6, writer);
            }
        
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
    }

    /// <summary>
    /// Merges a HeroExpSource from the reader into obj, or into a new instance created when the
    /// first field arrives. Each optional integer field sets its Specified flag as it is read, so a
    /// value of 0 that was present on the wire stays distinguishable from an absent field.
    /// </summary>
    private static net.velmevel.proto.HeroExpSource Read(net.velmevel.proto.HeroExpSource obj, ProtoBuf.ProtoReader reader)
    {
        // Holds the mapped enum value between the number switch and the assignment to obj.type.
        net.velmevel.proto.HeroGetExpSourceType val = default(net.velmevel.proto.HeroGetExpSourceType);
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
        
            switch (fieldNumber)
            {
                case 1:
                    {
                        if(obj == null) { var root = new net.velmevel.proto.HeroExpSource(); ProtoBuf.ProtoReader.NoteObject(root, reader); obj = root; }
                        int value = reader.ReadInt32();
                        switch (value)
                        {
                            case 0: val = net.velmevel.proto.HeroGetExpSourceType.ExpSourceNone; break;
                            case 1: val = net.velmevel.proto.HeroGetExpSourceType.ExpSourceItem; break;
                            case 2: val = net.velmevel.proto.HeroGetExpSourceType.ExpSourceBattle; break;
                            case 3: val = net.velmevel.proto.HeroGetExpSourceType.ExpSourceActivity; break;
                            // Any wire value outside 0 to 3 throws and stops the read.
                            default: reader.ThrowEnumException(typeof(net.velmevel.proto.HeroGetExpSourceType), value); break;
                        }
                        obj.type = val;
                        continue;
                    }
                case 2:
                    {
                        if(obj == null) { var root = new net.velmevel.proto.HeroExpSource(); ProtoBuf.ProtoReader.NoteObject(root, reader); obj = root; }
                        string value = reader.ReadString();
                        if(value!=null)
                        {
                            obj.itemId = value;
                        }
                        // As with the other string fields, the flag becomes true even if
                        // ReadString returned null and the old itemId was kept.
                        obj.itemIdSpecified = true;
                        continue;
                    }
                case 3:
                    {
                        if(obj == null) { var root = new net.velmevel.proto.HeroExpSource(); ProtoBuf.ProtoReader.NoteObject(root, reader); obj = root; }
                        int value = reader.ReadInt32();
                        obj.battleId = value;
                        // Setting the flag here lets a later Write emit battleId again, including
                        // when its value is 0.
                        obj.battleIdSpecified = true;
                        continue;
                    }
                case 4:
                    {
                        if(obj == null) { var root = new net.velmevel.proto.HeroExpSource(); ProtoBuf.ProtoReader.NoteObject(root, reader); obj = root; }
                        int value = reader.ReadInt32();
                        obj.enemyId = value;
                        obj.enemyIdSpecified = true;
                        continue;
                    }
                case 5:
                    {
                        if(obj == null) { var root = new net.velmevel.proto.HeroExpSource(); ProtoBuf.ProtoReader.NoteObject(root, reader); obj = root; }
                        int value = reader.ReadInt32();
                        obj.activity = value;
                        obj.activitySpecified = true;
                        continue;
                    }
                case 6:
                    {
                        if(obj == null) { var root = new net.velmevel.proto.HeroExpSource(); ProtoBuf.ProtoReader.NoteObject(root, reader); obj = root; }
                        int value = reader.ReadInt32();
                        obj.exp = value;
                        obj.expSpecified = true;
                        continue;
                    }
                case 7:
                    {
                        if(obj == null) { var root = new net.velmevel.proto.HeroExpSource(); ProtoBuf.ProtoReader.NoteObject(root, reader); obj = root; }
                        int value = reader.ReadInt32();
                        obj.itemCount = value;
                        obj.itemCountSpecified = true;
                        continue;
                    }
                default:
                    {
                        if(obj == null) { var root = new net.velmevel.proto.HeroExpSource(); ProtoBuf.ProtoReader.NoteObject(root, reader); obj = root; }
                    reader.AppendExtensionData(obj);
                    continue;
                    }
            }
        }
        // A message with no fields still yields a fresh HeroExpSource rather than null.
        if(obj == null) { var root = new net.velmevel.proto.HeroExpSource(); ProtoBuf.ProtoReader.NoteObject(root, reader); obj = root; }
        return obj;
    }

    /// <summary>
    /// Writes a bare HeroGetExpSourceType as field 1 with varint wire type, using the same 0 to 3
    /// table as the type field of HeroExpSource. There is no subtype check because the argument is
    /// a value type.
    /// </summary>
    private static void Write(net.velmevel.proto.HeroGetExpSourceType obj, ProtoBuf.ProtoWriter writer)
    {
        {
        
            net.velmevel.proto.HeroGetExpSourceType value = obj;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            switch (value)
            {
                case net.velmevel.proto.HeroGetExpSourceType.ExpSourceNone: ProtoBuf.ProtoWriter.WriteInt32(0, writer); break;
                case net.velmevel.proto.HeroGetExpSourceType.ExpSourceItem: ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
                case net.velmevel.proto.HeroGetExpSourceType.ExpSourceBattle: ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
                case net.velmevel.proto.HeroGetExpSourceType.ExpSourceActivity: ProtoBuf.ProtoWriter.WriteInt32(3, writer); break;
                default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, value); break;
            }
        }
    }

    /// <summary>
    /// Reads one int32 from the reader's current position and maps it to HeroGetExpSourceType. It
    /// does not read a field header, and it does not use the incoming value, so the result depends
    /// only on the stream.
    /// </summary>
    private static net.velmevel.proto.HeroGetExpSourceType Read(net.velmevel.proto.HeroGetExpSourceType _, ProtoBuf.ProtoReader reader)
    {
        // This starts as the enum's default value, but every path either assigns a mapped member
        // or throws, so the default itself is never returned.
        net.velmevel.proto.HeroGetExpSourceType val = default(net.velmevel.proto.HeroGetExpSourceType);
        
        {
        
            // Exactly one varint is consumed, and there is no loop over further fields.
            int value = reader.ReadInt32();
            switch (value)
            {
                case 0: val = net.velmevel.proto.HeroGetExpSourceType.ExpSourceNone; break;
                case 1: val = net.velmevel.proto.HeroGetExpSourceType.ExpSourceItem; break;
                case 2: val = net.velmevel.proto.HeroGetExpSourceType.ExpSourceBattle; break;
                case 3: val = net.velmevel.proto.HeroGetExpSourceType.ExpSourceActivity; break;
                default: reader.ThrowEnumException(typeof(net.velmevel.proto.HeroGetExpSourceType), value); break;
            }
        }
        // Returned by value. Unmapped inputs never reach this line, because they throw first.
        return val;
    }

    /// <summary>
    /// Writes HeroInfo. id is written only when non-null, level, colorRank and star are always
    /// written, and fields 5 to 8 are written only when their Specified flags are set. Derived
    /// instances are rejected first.
    /// </summary>
    private static void Write(net.velmevel.proto.HeroInfo obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(net.velmevel.proto.HeroInfo)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.HeroInfo), obj.GetType());
        {
        
            // A null id leaves field 1 out entirely. An empty string still writes the header and a
            // zero length prefix.
            string value = obj.id;
            if (value != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value,writer);
            }
        
            // level, colorRank and star have no flags, so zeros are written explicitly. For
            // example, level 0 becomes the bytes 0x10 0x00.
            int value1 = obj.level;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
        
            int value2 = obj.colorRank;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(value2, writer);
        
            int value3 = obj.star;
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(value3, writer);
        
            // casualty, row, col and mainAbilityLv each follow the same pattern: the value is
            // written only when its flag is true, and its value alone never decides.
            if (obj.casualtySpecified)
            {
            
                int value4 = obj.casualty;
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value4, writer);
            }
        
            if (obj.rowSpecified)
            {
            
                int value5 = obj.row;
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value5, writer);
            }
        
            if (obj.colSpecified)
            {
            
                int value6 = obj.col;
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value6, writer);
            }
        
            if (obj.mainAbilityLvSpecified)
            {
            
                int value7 = obj.mainAbilityLv;
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value7, writer);
            }
        
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
    }

    /// <summary>
    /// Merges HeroInfo fields from the reader into obj, creating and registering an instance when
    /// the first field arrives. Scalars take the last value seen for their field number.
    /// </summary>
    private static net.velmevel.proto.HeroInfo Read(net.velmevel.proto.HeroInfo obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
        
            switch (fieldNumber)
            {
                case 1:
                    {
                        if(obj == null) { var root = new net.velmevel.proto.HeroInfo(); ProtoBuf.ProtoReader.NoteObject(root, reader); obj = root; }
                        string value = reader.ReadString();
                        if(value!=null)
                        {
                            // A null string from the reader does not clear an existing id. Unlike
                            // the optional fields, there is no flag to set for id.
                            obj.id = value;
                        }
                        continue;
                    }
                case 2:
                    {
                        if(obj == null) { var root = new net.velmevel.proto.HeroInfo(); ProtoBuf.ProtoReader.NoteObject(root, reader); obj = root; }
                        int value = reader.ReadInt32();
                        obj.level = value;
                        continue;
                    }
                case 3:
                    {
                        if(obj == null) { var root = new net.velmevel.proto.HeroInfo(); ProtoBuf.ProtoReader.NoteObject(root, reader); obj = root; }
                        int value = reader.ReadInt32();
                        obj.colorRank = value;
                        continue;
                    }
                case 4:
                    {
                        if(obj == null) { var root = new net.velmevel.proto.HeroInfo(); ProtoBuf.ProtoReader.NoteObject(root, reader); obj = root; }
                        int value = reader.ReadInt32();
                        obj.star = value;
                        continue;
                    }
                case 5:
                    {
                        if(obj == null) { var root = new net.velmevel.proto.HeroInfo(); ProtoBuf.ProtoReader.NoteObject(root, reader); obj = root; }
                        int value = reader.ReadInt32();
                        // casualty and its flag are set together, and the same holds for row, col
                        // and mainAbilityLv in the cases below, so Write will emit each of them
                        // again.
                        obj.casualty = value;
                        obj.casualtySpecified = true;
                        continue;
                    }
                case 6:
                    {
                        if(obj == null) { var root = new net.velmevel.proto.HeroInfo(); ProtoBuf.ProtoReader.NoteObject(root, reader); obj = root; }
                        int value = reader.ReadInt32();
                        obj.row = value;
                        obj.rowSpecified = true;
                        continue;
                    }
                case 7:
                    {
                        if(obj == null) { var root = new net.velmevel.proto.HeroInfo(); ProtoBuf.ProtoReader.NoteObject(root, reader); obj = root; }
                        int value = reader.ReadInt32();
                        obj.col = value;
                        obj.colSpecified = true;
                        continue;
                    }
                case 8:
                    {
                        if(obj == null) { var root = new net.velmevel.proto.HeroInfo(); ProtoBuf.ProtoReader.NoteObject(root, reader); obj = root; }
                        int value = reader.ReadInt32();
                        obj.mainAbilityLv = value;
                        obj.mainAbilityLvSpecified = true;
                        continue;
                    }
                default:
                    {
                        if(obj == null) { var root = new net.velmevel.proto.HeroInfo(); ProtoBuf.ProtoReader.NoteObject(root, reader); obj = root; }
                    reader.AppendExtensionData(obj);
                    continue;
                    }
            }
        }
        // Guarantees a non-null HeroInfo even when the message carried no fields.
        if(obj == null) { var root = new net.velmevel.proto.HeroInfo(); ProtoBuf.ProtoReader.NoteObject(root, reader); obj = root; }
        return obj;
    }

    /// <summary>
    /// Writes HeroIngredient as slot, which is always written, and item, which is written only when
    /// non-null, followed by any extension data. Derived instances are rejected first.
    /// </summary>
    private static void Write(net.velmevel.proto.HeroIngredient obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(net.velmevel.proto.HeroIngredient)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.HeroIngredient), obj.GetType());
        {
        
            // slot has no presence flag, so slot 0 is written as 0x08 0x00.
            int value = obj.slot;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        
            string value1 = obj.item;
            if (value1 != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value1,writer);
            }
        
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
    }

    /// <summary>
    /// Merges HeroIngredient fields into obj or into a lazily created instance. Unknown field
    /// numbers are kept as extension data.
    /// </summary>
    private static net.velmevel.proto.HeroIngredient Read(net.velmevel.proto.HeroIngredient obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
        
            switch (fieldNumber)
            {
                case 1:
                    {
                        if(obj == null) { var root = new net.velmevel.proto.HeroIngredient(); ProtoBuf.ProtoReader.NoteObject(root, reader); obj = root; }
                        int value = reader.ReadInt32();
                        obj.slot = value;
                        continue;
                    }
                case 2:
                    {
                        if(obj == null) { var root = new net.velmevel.proto.HeroIngredient(); ProtoBuf.ProtoReader.NoteObject(root, reader); obj = root; }
                        string value = reader.ReadString();
                        if(value!=null)
                        {
                            // item is replaced only by a non-null string, so a null read keeps the
                            // previous item.
                            obj.item = value;
                        }
                        continue;
                    }
                default:
                    {
                        if(obj == null) { var root = new net.velmevel.proto.HeroIngredient(); ProtoBuf.ProtoReader.NoteObject(root, reader); obj = root; }
                    reader.AppendExtensionData(obj);
                    continue;
                    }
            }
        }
        // An empty message still returns a new, registered HeroIngredient.
        if(obj == null) { var root = new net.velmevel.proto.HeroIngredient(); ProtoBuf.ProtoReader.NoteObject(root, reader); obj = root; }
        return obj;
    }

    /// <summary>
    /// Writes HeroPowerInfo as id, which is written only when non-null, and power, which is always
    /// written as a varint. Any extension data follows. Derived instances are rejected first.
    /// </summary>
    private static void Write(net.velmevel.proto.HeroPowerInfo obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(net.velmevel.proto.HeroPowerInfo)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.HeroPowerInfo), obj.GetType());
        {
        
            string value = obj.id;
            if (value != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value,writer);
            }
        
            // power is written even when it is 0. Negative power values use the ten-byte varint
            // form.
            int value1 = obj.power;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
        
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
    }

    /// <summary>
    /// Merges HeroPowerInfo fields into obj. Repeated fields resolve to the last value, and a null
    /// id read keeps the old id.
    /// </summary>
    private static net.velmevel.proto.HeroPowerInfo Read(net.velmevel.proto.HeroPowerInfo obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
        
            switch (fieldNumber)
            {
                case 1:
                    {
                        if(obj == null) { var root = new net.velmevel.proto.HeroPowerInfo(); ProtoBuf.ProtoReader.NoteObject(root, reader); obj = root; }
                        string value = reader.ReadString();
                        if(value!=null)
                        {
                            obj.id = value;
                        }
                        continue;
                    }
                case 2:
                    {
                        if(obj == null) { var root = new net.velmevel.proto.HeroPowerInfo(); ProtoBuf.ProtoReader.NoteObject(root, reader); obj = root; }
                        int value = reader.ReadInt32();
                        obj.power = value;
                        continue;
                    }
                default:
                    {
                        if(obj == null) { var root = new net.velmevel.proto.HeroPowerInfo(); ProtoBuf.ProtoReader.NoteObject(root, reader); obj = root; }
                    reader.AppendExtensionData(obj);
                    continue;
                    }
            }
        }
        // Returns a new HeroPowerInfo when the message was empty and obj was null.
        if(obj == null) { var root = new net.velmevel.proto.HeroPowerInfo(); ProtoBuf.ProtoReader.NoteObject(root, reader); obj = root; }
        return obj;
    }

    /// <summary>
    /// Writes HeroPropertyTest as name, which is written only when non-null, and then fvalue and
    /// ivalue, each gated by its Specified flag. Derived instances are rejected first.
    /// </summary>
    private static void Write(net.velmevel.proto.HeroPropertyTest obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(net.velmevel.proto.HeroPropertyTest)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.HeroPropertyTest), obj.GetType());
        {
        
            // A null name omits field 1, and no flag is consulted for it.
            string value = obj.name;
            if (value != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value,writer);
            }
        
            if (obj.fvalueSpecified)
            {
            
                float value1 = obj.fvalue;
                // fvalue uses the Fixed32 wire type, so the header is (2 << 3) | 5 = 0x15 followed
                // by the four-byte little-endian IEEE single. The byte count does not depend on
                // the value, unlike the varint fields.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, writer);
                ProtoBuf.ProtoWriter.WriteSingle(value1, writer);
            }
        
            if (obj.ivalueSpecified)
            {
            
                // ivalue is a varint written only when ivalueSpecified is true, so an unset flag
                // drops even a nonzero value.
                int value2 = obj.ivalue;
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value2, writer);
            }
        
            // Known fields come first, and any stored extension data is appended last, as in the
            // other Write overloads.
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
    }
}
