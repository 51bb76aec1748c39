/*
 * Converts each hero and id-name message to the protobuf wire format and back, with one static
 * Write and one static Read overload per message type, all on the shared writer or reader passed
 * in. Each Write rejects subclasses and emits fields in field-number order. Null strings, null
 * nested messages and null lists are left out, while integer and boolean fields are always
 * written. Each Read loops over field headers until the end of the message, creates the object
 * only when needed, and matches field numbers to members. Nested messages and list elements call
 * the matching overload between StartSubItem and EndSubItem. Unknown fields are kept as extension
 * data on read and written back after the known fields.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using net.velmevel.proto;

public sealed partial class EvnoRia : ProtoBuf.Meta.TypeModel {

    /// <summary>
    /// Writes id as field 1, location as field 2 and hero as field 3, then appends any extension
    /// data. Fields 1 and 2 are always present on the wire, even when they hold zero.
    /// </summary>
    private static void Write(net.velmevel.proto.MsgHeroChangeRuneReq obj, ProtoBuf.ProtoWriter writer) {
        // Requires the exact runtime type: a derived instance throws instead of being written with
        // only the base type's fields.
        if(obj.GetType() != typeof(net.velmevel.proto.MsgHeroChangeRuneReq))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgHeroChangeRuneReq), obj.GetType());
        // id goes out even when it is 0, so a reader always sees field 1 from this writer.
        System.Int32 tmp = obj.id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
        // The enum is cast to int and back, and the chain below maps each known RuneSlot member to
        // its wire number, so SLOT_3 is written as 3 and RS_ERROR as 0.
        System.Int32 tmp2 = ((System.Int32)obj.location);
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        net.velmevel.proto.RuneSlot tmp3 = (net.velmevel.proto.RuneSlot)tmp2;
        if(tmp3 == net.velmevel.proto.RuneSlot.RUNE_SLOT_NONE) ProtoBuf.ProtoWriter.WriteInt32(0, writer);
        else if(tmp3 == net.velmevel.proto.RuneSlot.RUNE_SLOT_LEFT) ProtoBuf.ProtoWriter.WriteInt32(1, writer);
        else if(tmp3 == net.velmevel.proto.RuneSlot.RUNE_SLOT_RIGHT) ProtoBuf.ProtoWriter.WriteInt32(2, writer);
        else if(tmp3 == net.velmevel.proto.RuneSlot.RUNE_SLOT_MIDDLE) ProtoBuf.ProtoWriter.WriteInt32(3, writer);
        else if(tmp3 == net.velmevel.proto.RuneSlot.RUNE_SLOT_LEFT_LOWER) ProtoBuf.ProtoWriter.WriteInt32(4, writer);
        else if(tmp3 == net.velmevel.proto.RuneSlot.RUNE_SLOT_MIDDLE_LOWER) ProtoBuf.ProtoWriter.WriteInt32(5, writer);
        else if(tmp3 == net.velmevel.proto.RuneSlot.RUNE_SLOT_RIGHT_LOWER) ProtoBuf.ProtoWriter.WriteInt32(6, writer);
        else ProtoBuf.ProtoWriter.ThrowEnumException(writer, tmp3);
        // A null hero leaves field 3 out entirely; an empty string is still written, as a header
        // followed by a zero length.
        if(obj.hero != null) {
            System.String hero = obj.hero;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(hero, writer);
        }
        // Writes back the unknown fields that Read's default branch stored on the object, so a
        // read-then-write round trip keeps fields this model does not map.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Fields may arrive in any order. A non-null obj is filled in place, and fields missing from
    /// the stream keep its current values; a null obj is replaced by a new instance when the first
    /// field is read.
    /// </summary>
    private static net.velmevel.proto.MsgHeroChangeRuneReq Read(net.velmevel.proto.MsgHeroChangeRuneReq obj, ProtoBuf.ProtoReader reader) {
        // Holds the decoded enum value for field 2; it is assigned in every non-throwing branch of
        // the inner switch before being stored.
        net.velmevel.proto.RuneSlot tmp_location =  default(net.velmevel.proto.RuneSlot);
        int fieldNumber;
        // ReadFieldHeader returns 0 at the end of the message or the current sub-item, which ends
        // the loop.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch (fieldNumber)
            {
            case 1:
                // The object is created only when a field is read, and NoteObject registers the
                // new instance with the reader right away.
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgHeroChangeRuneReq(), reader);
                System.Int32 tmp = reader.ReadInt32();
                obj.id = tmp;
                continue;
            case 2:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgHeroChangeRuneReq(), reader);
                System.Int32 tmp2 = reader.ReadInt32();
                // Maps wire numbers 0 to 6 back to members, so 4 becomes SLOT_4. Any other number
                // throws, and obj.location keeps its earlier value.
                switch(tmp2)
                {
                case 0: tmp_location = net.velmevel.proto.RuneSlot.RUNE_SLOT_NONE; break;
                case 1: tmp_location = net.velmevel.proto.RuneSlot.RUNE_SLOT_LEFT; break;
                case 2: tmp_location = net.velmevel.proto.RuneSlot.RUNE_SLOT_RIGHT; break;
                case 3: tmp_location = net.velmevel.proto.RuneSlot.RUNE_SLOT_MIDDLE; break;
                case 4: tmp_location = net.velmevel.proto.RuneSlot.RUNE_SLOT_LEFT_LOWER; break;
                case 5: tmp_location = net.velmevel.proto.RuneSlot.RUNE_SLOT_MIDDLE_LOWER; break;
                case 6: tmp_location = net.velmevel.proto.RuneSlot.RUNE_SLOT_RIGHT_LOWER; break;
                default: reader.ThrowEnumException(typeof(net.velmevel.proto.RuneSlot), tmp2); break;
                }
                // If field 2 appears more than once, each occurrence overwrites the last, so the
                // final one wins.
                obj.location = tmp_location;
                continue;
            case 3:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgHeroChangeRuneReq(), reader);
                System.String str3 = reader.ReadString();
                // The value is assigned only when ReadString returns non-null. A repeated field 3
                // keeps the last value read.
                if(str3 != null) obj.hero = str3;
                continue;
            // Unknown field numbers are stored as extension data on the object rather than
            // dropped, which lets the matching Write emit them again.
            default:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgHeroChangeRuneReq(), reader);
                reader.AppendExtensionData(obj);
                continue;
            }
        }
        // A message with no fields still yields a new, empty instance, so callers never get null
        // back.
        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgHeroChangeRuneReq(), reader);
        return obj;
    }

    /// <summary>
    /// heroDefId is field 1 and item is field 2, both length-delimited strings omitted when null.
    /// slot is field 3, a varint written even when it is 0.
    /// </summary>
    private static void Write(net.velmevel.proto.MsgHeroColorRankReq obj, ProtoBuf.ProtoWriter writer) {
        if(obj.GetType() != typeof(net.velmevel.proto.MsgHeroColorRankReq))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgHeroColorRankReq), obj.GetType());
        if(obj.heroDefId != null) {
            System.String heroDefId = obj.heroDefId;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(heroDefId, writer);
        }
        if(obj.item != null) {
            System.String item = obj.item;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(item, writer);
        }
        // Unlike the strings above, slot has no presence check, so a default 0 still costs a field
        // header and one byte.
        System.Int32 tmp = obj.slot;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Follows the same loop as the rune request: each field is read independently, the last
    /// occurrence of a field wins, and unknown numbers go to extension data.
    /// </summary>
    private static net.velmevel.proto.MsgHeroColorRankReq Read(net.velmevel.proto.MsgHeroColorRankReq obj, ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch (fieldNumber)
            {
            case 1:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgHeroColorRankReq(), reader);
                System.String str1 = reader.ReadString();
                if(str1 != null) obj.heroDefId = str1;
                continue;
            case 2:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgHeroColorRankReq(), reader);
                System.String str2 = reader.ReadString();
                if(str2 != null) obj.item = str2;
                continue;
            case 3:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgHeroColorRankReq(), reader);
                System.Int32 tmp = reader.ReadInt32();
                obj.slot = tmp;
                continue;
            default:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgHeroColorRankReq(), reader);
                reader.AppendExtensionData(obj);
                continue;
            }
        }
        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgHeroColorRankReq(), reader);
        return obj;
    }

    /// <summary>
    /// hero is field 1 and exp is field 2 (always written). levelUp is field 3, written only when
    /// flagged. Each sources entry is written as its own field-4 nested message.
    /// </summary>
    private static void Write(net.velmevel.proto.MsgHeroGetExpReq obj, ProtoBuf.ProtoWriter writer) {
        if(obj.GetType() != typeof(net.velmevel.proto.MsgHeroGetExpReq))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgHeroGetExpReq), obj.GetType());
        if(obj.hero != null) {
            System.String hero = obj.hero;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(hero, writer);
        }
        System.Int32 tmp = obj.exp;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
        // levelUpSpecified controls presence. When it is false, field 3 is skipped even if levelUp
        // is non-zero, so a reader can tell an absent value from 0.
        if(obj.levelUpSpecified) {
            System.Int32 tmp0 = obj.levelUp;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(tmp0, writer);
        }
        // Each element becomes its own field-4 entry, not one packed block. A null list and an
        // empty list both write nothing.
        System.Collections.Generic.List<net.velmevel.proto.HeroExpSource> l = obj.sources;
        if(l != null) {
            System.Collections.Generic.List<net.velmevel.proto.HeroExpSource>.Enumerator enum1 = l.GetEnumerator();
            try {
                while (enum1.MoveNext()) {
                    net.velmevel.proto.HeroExpSource subObj = enum1.Current;
                    // Nested messages use the length-delimited wire type. StartSubItem and
                    // EndSubItem wrap the HeroExpSource overload so its bytes get a length prefix,
                    // and each token must go back to EndSubItem in the same nesting order.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(subObj, writer);
                    Write(subObj, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            } finally {
                // The list enumerator is disposed in finally, so it is released even when writing
                // an element throws.
                enum1.Dispose();
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads hero, exp, the flagged levelUp and the repeated sources entries. Unknown fields go to
    /// extension data.
    /// </summary>
    private static net.velmevel.proto.MsgHeroGetExpReq Read(net.velmevel.proto.MsgHeroGetExpReq obj, ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch (fieldNumber)
            {
            case 1:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgHeroGetExpReq(), reader);
                System.String str1 = reader.ReadString();
                if(str1 != null) obj.hero = str1;
                continue;
            case 2:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgHeroGetExpReq(), reader);
                System.Int32 tmp = reader.ReadInt32();
                obj.exp = tmp;
                continue;
            case 3:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgHeroGetExpReq(), reader);
                System.Int32 tmp0 = reader.ReadInt32();
                // levelUp and its flag are set together, so a later Write on this object emits
                // field 3 again, even when the value read was 0.
                obj.levelUp = tmp0;
                obj.levelUpSpecified = true;
                continue;
            case 4:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgHeroGetExpReq(), reader);
                // When obj already has a sources list, new entries are appended to it instead of
                // replacing it. A new list is created only when that reference is null.
                System.Collections.Generic.List<net.velmevel.proto.HeroExpSource> subBuffer1 = obj.sources;
                if(subBuffer1 == null) subBuffer1 = new System.Collections.Generic.List<net.velmevel.proto.HeroExpSource>();
                // Saves the current field number (4) so TryReadFieldHeader can take the next
                // header only if it is also 4. Three back-to-back entries are read in one pass,
                // and any other field ends the do-while and returns to the outer loop.
                int index1 = reader.FieldNumber;
                do {
                    // Limits the reader to this element's length prefix, so the nested Read stops
                    // at the element's end instead of reading into the parent's fields.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Each element is read with a null target, so every entry becomes a new
                    // HeroExpSource and is not merged into an earlier one.
                    net.velmevel.proto.HeroExpSource tmp3 = Read((net.velmevel.proto.HeroExpSource)null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    subBuffer1.Add(tmp3);
                } while (reader.TryReadFieldHeader(index1));
                continue;
            default:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgHeroGetExpReq(), reader);
                reader.AppendExtensionData(obj);
                continue;
            }
        }
        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgHeroGetExpReq(), reader);
        return obj;
    }

    /// <summary>
    /// The only field is hero (field 1), left out when null, followed by any stored extension data.
    /// </summary>
    private static void Write(net.velmevel.proto.MsgHeroImproveColorRankReq obj, ProtoBuf.ProtoWriter writer) {
        if(obj.GetType() != typeof(net.velmevel.proto.MsgHeroImproveColorRankReq))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgHeroImproveColorRankReq), obj.GetType());
        if(obj.hero != null) {
            System.String hero = obj.hero;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(hero, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// A stream with no field 1 still returns a new instance; unknown numbers are kept as extension
    /// data.
    /// </summary>
    private static net.velmevel.proto.MsgHeroImproveColorRankReq Read(net.velmevel.proto.MsgHeroImproveColorRankReq obj, ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch (fieldNumber)
            {
            case 1:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgHeroImproveColorRankReq(), reader);
                System.String str1 = reader.ReadString();
                if(str1 != null) obj.hero = str1;
                continue;
            default:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgHeroImproveColorRankReq(), reader);
                reader.AppendExtensionData(obj);
                continue;
            }
        }
        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgHeroImproveColorRankReq(), reader);
        return obj;
    }

    /// <summary>
    /// Same shape as the colour-rank improve request: an optional hero string as field 1, then
    /// extension data.
    /// </summary>
    private static void Write(net.velmevel.proto.MsgHeroImproveStarReq obj, ProtoBuf.ProtoWriter writer) {
        if(obj.GetType() != typeof(net.velmevel.proto.MsgHeroImproveStarReq))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgHeroImproveStarReq), obj.GetType());
        if(obj.hero != null) {
            System.String hero = obj.hero;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(hero, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads field 1 into hero, keeping the last non-null string if it repeats; all other numbers
    /// go to extension data.
    /// </summary>
    private static net.velmevel.proto.MsgHeroImproveStarReq Read(net.velmevel.proto.MsgHeroImproveStarReq obj, ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch (fieldNumber)
            {
            case 1:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgHeroImproveStarReq(), reader);
                System.String str1 = reader.ReadString();
                if(str1 != null) obj.hero = str1;
                continue;
            default:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgHeroImproveStarReq(), reader);
                reader.AppendExtensionData(obj);
                continue;
            }
        }
        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgHeroImproveStarReq(), reader);
        return obj;
    }

    /// <summary>
    /// heroInfo is written as a field-1 sub-message through the MemHero overload, framed by a
    /// sub-item token; a null heroInfo omits the field.
    /// </summary>
    private static void Write(net.velmevel.proto.MsgHeroInfo obj, ProtoBuf.ProtoWriter writer) {
        if(obj.GetType() != typeof(net.velmevel.proto.MsgHeroInfo))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgHeroInfo), obj.GetType());
        if(obj.heroInfo != null) {
            net.velmevel.proto.MemHero heroInfo = obj.heroInfo;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(heroInfo, writer);
            Write(heroInfo, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Field 1 holds an embedded MemHero. Other field numbers are kept as extension data.
    /// </summary>
    private static net.velmevel.proto.MsgHeroInfo Read(net.velmevel.proto.MsgHeroInfo obj, ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch (fieldNumber)
            {
            case 1:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgHeroInfo(), reader);
                // Passes the current heroInfo to the MemHero overload, so a non-null instance
                // already on obj is handed in as the merge target rather than a null.
                net.velmevel.proto.MemHero heroInfo = obj.heroInfo;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                // The reader is bounded to the sub-item between StartSubItem and EndSubItem, so
                // the MemHero overload sees only its own bytes.
                net.velmevel.proto.MemHero tmp = Read(heroInfo, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                // Only a non-null result replaces heroInfo, so obj.heroInfo is never cleared here.
                if(tmp != null) obj.heroInfo = tmp;
                continue;
            default:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgHeroInfo(), reader);
                reader.AppendExtensionData(obj);
                continue;
            }
        }
        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgHeroInfo(), reader);
        return obj;
    }

    /// <summary>
    /// hero is field 1, left out when null; slot (2) and level (3) are varints that are always
    /// written, so zeros still appear on the wire.
    /// </summary>
    private static void Write(net.velmevel.proto.MsgHeroLevelAbilityReq obj, ProtoBuf.ProtoWriter writer) {
        if(obj.GetType() != typeof(net.velmevel.proto.MsgHeroLevelAbilityReq))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgHeroLevelAbilityReq), obj.GetType());
        if(obj.hero != null) {
            System.String hero = obj.hero;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(hero, writer);
        }
        System.Int32 tmp = obj.slot;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
        System.Int32 tmp0 = obj.level;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(tmp0, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads hero, slot and level independently; a repeated field keeps its last value, and unknown
    /// numbers go to extension data.
    /// </summary>
    private static net.velmevel.proto.MsgHeroLevelAbilityReq Read(net.velmevel.proto.MsgHeroLevelAbilityReq obj, ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch (fieldNumber)
            {
            case 1:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgHeroLevelAbilityReq(), reader);
                System.String str1 = reader.ReadString();
                if(str1 != null) obj.hero = str1;
                continue;
            case 2:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgHeroLevelAbilityReq(), reader);
                System.Int32 tmp = reader.ReadInt32();
                obj.slot = tmp;
                continue;
            case 3:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgHeroLevelAbilityReq(), reader);
                System.Int32 tmp0 = reader.ReadInt32();
                obj.level = tmp0;
                continue;
            default:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgHeroLevelAbilityReq(), reader);
                reader.AppendExtensionData(obj);
                continue;
            }
        }
        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgHeroLevelAbilityReq(), reader);
        return obj;
    }

    /// <summary>
    /// The only field is infos, written as one length-prefixed HeroPowerInfo sub-message per
    /// element under field 1, in list order.
    /// </summary>
    private static void Write(net.velmevel.proto.MsgHeroPowerChangedNty obj, ProtoBuf.ProtoWriter writer) {
        if(obj.GetType() != typeof(net.velmevel.proto.MsgHeroPowerChangedNty))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgHeroPowerChangedNty), obj.GetType());
        // A null or empty list writes no field 1 at all, so the reader cannot tell the two apart.
        System.Collections.Generic.List<net.velmevel.proto.HeroPowerInfo> l = obj.infos;
        if(l != null) {
            System.Collections.Generic.List<net.velmevel.proto.HeroPowerInfo>.Enumerator enum1 = l.GetEnumerator();
            try {
                while (enum1.MoveNext()) {
                    net.velmevel.proto.HeroPowerInfo subObj = enum1.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(subObj, writer);
                    Write(subObj, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            } finally {
                enum1.Dispose();
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads the repeated field-1 HeroPowerInfo entries; unknown numbers are kept as extension
    /// data.
    /// </summary>
    private static net.velmevel.proto.MsgHeroPowerChangedNty Read(net.velmevel.proto.MsgHeroPowerChangedNty obj, ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch (fieldNumber)
            {
            case 1:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgHeroPowerChangedNty(), reader);
                // An existing infos list on obj is extended, not replaced; a new list is made only
                // when the reference is null.
                System.Collections.Generic.List<net.velmevel.proto.HeroPowerInfo> subBuffer1 = obj.infos;
                if(subBuffer1 == null) subBuffer1 = new System.Collections.Generic.List<net.velmevel.proto.HeroPowerInfo>();
                // Consecutive field-1 headers are taken in this do-while. A different field number
                // ends the run, and a later field-1 run comes back through this case.
                int index1 = reader.FieldNumber;
                do {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // A null target gives each entry its own new HeroPowerInfo, read within the
                    // sub-item bounds set just above.
                    net.velmevel.proto.HeroPowerInfo tmp1 = Read((net.velmevel.proto.HeroPowerInfo)null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    subBuffer1.Add(tmp1);
                } while (reader.TryReadFieldHeader(index1));
                continue;
            default:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgHeroPowerChangedNty(), reader);
                reader.AppendExtensionData(obj);
                continue;
            }
        }
        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgHeroPowerChangedNty(), reader);
        return obj;
    }

    /// <summary>
    /// summoned is field 1, a string left out when null. existHeroUnlock is field 2, always written
    /// as a varint, with false written as 0.
    /// </summary>
    private static void Write(net.velmevel.proto.MsgHeroSummonReq obj, ProtoBuf.ProtoWriter writer) {
        if(obj.GetType() != typeof(net.velmevel.proto.MsgHeroSummonReq))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgHeroSummonReq), obj.GetType());
        if(obj.summoned != null) {
            System.String summoned = obj.summoned;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(summoned, writer);
        }
        // The boolean has no presence check, so false still produces a header and a zero byte.
        System.Boolean tmp = obj.existHeroUnlock;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(tmp, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads summoned as a string and existHeroUnlock as a boolean, keeping the last value of each;
    /// unknown fields become extension data.
    /// </summary>
    private static net.velmevel.proto.MsgHeroSummonReq Read(net.velmevel.proto.MsgHeroSummonReq obj, ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch (fieldNumber)
            {
            case 1:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgHeroSummonReq(), reader);
                System.String str1 = reader.ReadString();
                if(str1 != null) obj.summoned = str1;
                continue;
            case 2:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgHeroSummonReq(), reader);
                System.Boolean tmp = reader.ReadBoolean();
                obj.existHeroUnlock = tmp;
                continue;
            default:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgHeroSummonReq(), reader);
                reader.AppendExtensionData(obj);
                continue;
            }
        }
        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgHeroSummonReq(), reader);
        return obj;
    }

    /// <summary>
    /// Each userIds entry is written as its own length-delimited field 1 in list order, so three
    /// ids produce three field-1 entries. A null list writes none.
    /// </summary>
    private static void Write(net.velmevel.proto.MsgIdNameMappingReq obj, ProtoBuf.ProtoWriter writer) {
        if(obj.GetType() != typeof(net.velmevel.proto.MsgIdNameMappingReq))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgIdNameMappingReq), obj.GetType());
        System.Collections.Generic.List<System.String> l = obj.userIds;
        if(l != null) {
            System.Collections.Generic.List<System.String>.Enumerator enum1 = l.GetEnumerator();
            try {
                while (enum1.MoveNext()) {
                    System.String userId = enum1.Current;
                    System.String tmp1 = userId;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(tmp1, writer);
                }
            } finally {
                enum1.Dispose();
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads repeated field-1 strings; unknown numbers are kept as extension data.
    /// </summary>
    private static net.velmevel.proto.MsgIdNameMappingReq Read(net.velmevel.proto.MsgIdNameMappingReq obj, ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch (fieldNumber)
            {
            case 1:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgIdNameMappingReq(), reader);
                // Reuses the userIds list already on obj when there is one, so ids read here are
                // added after those already present.
                System.Collections.Generic.List<System.String> subBuffer1 = obj.userIds;
                if(subBuffer1 == null) subBuffer1 = new System.Collections.Generic.List<System.String>();
                // Remembers field number 1 so the do-while can read back-to-back id strings
                // without returning to the outer switch.
                int index1 = reader.FieldNumber;
                do {
                    // Every string read is added, with no null check, unlike the single string
                    // fields, which skip null.
                    subBuffer1.Add(reader.ReadString());
                } while (reader.TryReadFieldHeader(index1));
                continue;
            default:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgIdNameMappingReq(), reader);
                reader.AppendExtensionData(obj);
                continue;
            }
        }
        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgIdNameMappingReq(), reader);
        return obj;
    }

    /// <summary>
    /// Writes each idnames element as a length-prefixed IdNameMapping sub-message under field 1,
    /// then appends any stored extension data.
    /// </summary>
    private static void Write(net.velmevel.proto.MsgIdNameMappingRsp obj, ProtoBuf.ProtoWriter writer) {
        if(obj.GetType() != typeof(net.velmevel.proto.MsgIdNameMappingRsp))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgIdNameMappingRsp), obj.GetType());
        System.Collections.Generic.List<net.velmevel.proto.IdNameMapping> l = obj.idnames;
        if(l != null) {
            // The enumerator walks the list in order, and the finally block below disposes it even
            // if an element write throws.
            System.Collections.Generic.List<net.velmevel.proto.IdNameMapping>.Enumerator enum1 = l.GetEnumerator();
            try {
                while (enum1.MoveNext()) {
                    net.velmevel.proto.IdNameMapping subObj = enum1.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    // The token from StartSubItem must be passed to EndSubItem after the nested
                    // Write so the element's length prefix can be completed.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(subObj, writer);
                    Write(subObj, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            } finally {
                enum1.Dispose();
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
}
