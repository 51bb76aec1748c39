/*
 * Serializes and deserializes the PvP end-of-match player record with its rating change, the
 * dungeon realm result, the combat result enum, and the campaign record with its heroes, levels,
 * loot and reward chest. It does this with unrolled protobuf-net reader and writer calls instead
 * of reflection. Each message type has a Write that emits fields in ascending field-number order
 * and a Read that loops over field headers in any order. Nested messages are handled by calling
 * the matching overload between StartSubItem and EndSubItem. Unknown fields met while reading are
 * kept on the object and emitted again at the end of each Write, so a round trip preserves them.
 */
using System;
using ProtoBuf.Meta;

public sealed partial class EvnoRia : TypeModel {
    /// <summary>
    /// Emits the PvP player record. obj must be non-null because GetType is called on it, and the
    /// nested-field writers skip null values before they get here. Only the exact type is accepted;
    /// a subclass triggers ThrowUnexpectedSubtype, because any extra members it carries would not
    /// be written by the fields below.
    /// </summary>
    private static void Write(global::net.velmevel.proto.CombatPvpEndPlayerData obj, ProtoBuf.ProtoWriter dest) {
        if (obj.GetType() != typeof(global::net.velmevel.proto.CombatPvpEndPlayerData)) ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.CombatPvpEndPlayerData), obj.GetType());
        {
            string val = obj.userName;
            // A null string is left out entirely, so a reader keeps whatever userName its object
            // already held. An empty string is still written, as a header plus a zero length.
            if (val != null) {
                // The header key is (field << 3) | wire type, so field 1 with the length-delimited
                // String type becomes the single byte 0x0A.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
        }
        {
            // Int fields are written unconditionally, even when zero. For example, level 3 becomes
            // the bytes 0x10 0x03, and a negative int32 is sign-extended to a ten-byte varint
            // under the protobuf encoding.
            int val = obj.level;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        {
            global::net.velmevel.proto.CombatPvpRatingNty val = obj.ratingNty;
            // A null rating is omitted. Otherwise StartSubItem and EndSubItem give the nested
            // message a length prefix, and the tok from StartSubItem must be handed back to
            // EndSubItem after the inner Write.
            if (val != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                var tok = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                // Overload resolution on the static type sends this to the CombatPvpRatingNty
                // writer below, not back into this method.
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
            }
        }
        {
            int val = obj.power;
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        {
            string val = obj.portrait;
            if (val != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
        }
        // Writes back any unknown fields that Read stored through AppendExtensionData, after all
        // known fields, so data this code does not model survives a read-then-write pass.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Merges fields into obj, or into a new object when obj is null. The object is created on the
    /// first field seen and registered with NoteObject. ReadFieldHeader returns 0 at the end of the
    /// message or sub-item, which ends the loop. Fields may arrive in any order, and a scalar field
    /// that appears twice keeps its last value.
    /// </summary>
    private static global::net.velmevel.proto.CombatPvpEndPlayerData Read(global::net.velmevel.proto.CombatPvpEndPlayerData obj, ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            string tmp;
            int i32;
            switch (fieldNumber) {
            case 1:
                if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::net.velmevel.proto.CombatPvpEndPlayerData(), source);
                tmp = source.ReadString();
                // A null result leaves the existing userName in place rather than clearing it.
                if (tmp != null) obj.userName = tmp;
                continue;
            case 2:
                if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::net.velmevel.proto.CombatPvpEndPlayerData(), source);
                i32 = source.ReadInt32();
                obj.level = i32;
                continue;
            case 3:
                if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::net.velmevel.proto.CombatPvpEndPlayerData(), source);
                // The existing ratingNty is passed in, so nested fields are merged into it instead
                // of replacing it. For example, a nested message that carries only field 2 updates
                // ratingOffset and leaves orgRating as it was.
                var val = obj.ratingNty;
                var tok0 = ProtoBuf.ProtoReader.StartSubItem(source);
                var tmp0 = Read(val, source);
                ProtoBuf.ProtoReader.EndSubItem(tok0, source);
                {
                    var tmp1 = tmp0;
                    // The rating Read below never returns null, so this always stores the result.
                    // That result is the same instance when ratingNty was already set.
                    if (tmp1 != null) obj.ratingNty = tmp1;
                }
                continue;
            case 4:
                if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::net.velmevel.proto.CombatPvpEndPlayerData(), source);
                i32 = source.ReadInt32();
                obj.power = i32;
                continue;
            case 5:
                if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::net.velmevel.proto.CombatPvpEndPlayerData(), source);
                tmp = source.ReadString();
                if (tmp != null) obj.portrait = tmp;
                continue;
            }
            // Field numbers not matched by a case land here. The unknown field's bytes are stored
            // on obj so Write can emit them again, which also forces obj to exist.
            if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::net.velmevel.proto.CombatPvpEndPlayerData(), source);
            source.AppendExtensionData(obj);
        }
        // An empty message with no fields still yields a fresh object rather than null, so callers
        // of this Read never get null back.
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::net.velmevel.proto.CombatPvpEndPlayerData(), source);
        return obj;
    }
    /// <summary>
    /// Both rating numbers are always written. An unchanged rating therefore still sends orgRating
    /// plus a ratingOffset of 0, and a negative offset such as -5 costs ten bytes as a
    /// sign-extended varint.
    /// </summary>
    private static void Write(global::net.velmevel.proto.CombatPvpRatingNty obj, ProtoBuf.ProtoWriter dest) {
        if (obj.GetType() != typeof(global::net.velmevel.proto.CombatPvpRatingNty)) ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.CombatPvpRatingNty), obj.GetType());
        {
            int val = obj.orgRating;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        {
            int val = obj.ratingOffset;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Follows the same create-on-first-field, merge and unknown-field pattern as the player
    /// record. Fields missing from the stream keep the values obj already had, or the type's
    /// defaults when obj starts null.
    /// </summary>
    private static global::net.velmevel.proto.CombatPvpRatingNty Read(global::net.velmevel.proto.CombatPvpRatingNty obj, ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            int i32;
            switch (fieldNumber) {
            case 1:
                if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::net.velmevel.proto.CombatPvpRatingNty(), source);
                i32 = source.ReadInt32();
                obj.orgRating = i32;
                continue;
            case 2:
                if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::net.velmevel.proto.CombatPvpRatingNty(), source);
                i32 = source.ReadInt32();
                obj.ratingOffset = i32;
                continue;
            }
            if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::net.velmevel.proto.CombatPvpRatingNty(), source);
            source.AppendExtensionData(obj);
        }
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::net.velmevel.proto.CombatPvpRatingNty(), source);
        return obj;
    }
    /// <summary>
    /// Writes the realm result. The dungeon id is omitted when null, while tier, stage and
    /// previousStage are always sent as varints, even when they are 0.
    /// </summary>
    private static void Write(global::net.velmevel.proto.CombatRealmResult obj, ProtoBuf.ProtoWriter dest) {
        if (obj.GetType() != typeof(global::net.velmevel.proto.CombatRealmResult)) ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.CombatRealmResult), obj.GetType());
        {
            string val = obj.dungeonDefId;
            if (val != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
        }
        {
            int val = obj.tier;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        {
            int val = obj.stage;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        {
            int val = obj.previousStage;
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        {
            // The two progress values are 32-bit floats sent as Fixed32, which is always four
            // little-endian bytes. Field 5 gets key 0x2D, since (5 << 3) | 5 = 45, and field 6
            // gets 0x35.
            float val = obj.progress;
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Fixed32, dest);
            ProtoBuf.ProtoWriter.WriteSingle(val, dest);
        }
        {
            float val = obj.maxProgress;
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Fixed32, dest);
            ProtoBuf.ProtoWriter.WriteSingle(val, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads the realm result. Strings, varints and floats each go into their own local so every
    /// case reuses the same slots.
    /// </summary>
    private static global::net.velmevel.proto.CombatRealmResult Read(global::net.velmevel.proto.CombatRealmResult obj, ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            string tmp;
            int i32;
            float r32;
            switch (fieldNumber) {
            case 1:
                if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::net.velmevel.proto.CombatRealmResult(), source);
                tmp = source.ReadString();
                if (tmp != null) obj.dungeonDefId = tmp;
                continue;
            case 2:
                if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::net.velmevel.proto.CombatRealmResult(), source);
                i32 = source.ReadInt32();
                obj.tier = i32;
                continue;
            case 3:
                if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::net.velmevel.proto.CombatRealmResult(), source);
                i32 = source.ReadInt32();
                obj.stage = i32;
                continue;
            case 4:
                if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::net.velmevel.proto.CombatRealmResult(), source);
                i32 = source.ReadInt32();
                obj.previousStage = i32;
                continue;
            case 5:
                if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::net.velmevel.proto.CombatRealmResult(), source);
                // ReadSingle consumes exactly four bytes, matching the Fixed32 encoding that Write
                // uses for fields 5 and 6.
                r32 = source.ReadSingle();
                obj.progress = r32;
                continue;
            case 6:
                if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::net.velmevel.proto.CombatRealmResult(), source);
                r32 = source.ReadSingle();
                obj.maxProgress = r32;
                continue;
            }
            if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::net.velmevel.proto.CombatRealmResult(), source);
            source.AppendExtensionData(obj);
        }
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::net.velmevel.proto.CombatRealmResult(), source);
        return obj;
    }
    /// <summary>
    /// Writes the combat result under field 1 as its integer value. Only the four listed members
    /// are written; any other value, such as an int cast to the enum that matches no member, goes
    /// to ThrowEnumException.
    /// </summary>
    private static void Write(global::net.velmevel.proto.CombatResult value, ProtoBuf.ProtoWriter dest) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest); switch (value) {
        case global::net.velmevel.proto.CombatResult.CombatResult_Victory: ProtoBuf.ProtoWriter.WriteInt32((int)global::net.velmevel.proto.CombatResult.CombatResult_Victory, dest); break;
        case global::net.velmevel.proto.CombatResult.CombatResult_Retreat: ProtoBuf.ProtoWriter.WriteInt32((int)global::net.velmevel.proto.CombatResult.CombatResult_Retreat, dest); break;
        case global::net.velmevel.proto.CombatResult.CombatResult_Defeat: ProtoBuf.ProtoWriter.WriteInt32((int)global::net.velmevel.proto.CombatResult.CombatResult_Defeat, dest); break;
        case global::net.velmevel.proto.CombatResult.CombatResult_Unknown: ProtoBuf.ProtoWriter.WriteInt32((int)global::net.velmevel.proto.CombatResult.CombatResult_Unknown, dest); break;
        default:
            ProtoBuf.ProtoWriter.ThrowEnumException(dest, value); break;
        }
    }
    /// <summary>
    /// Expects the caller to have consumed the field header already, and reads only the varint
    /// value; the incoming value parameter is not used. A raw integer matching none of the four
    /// members goes to ThrowEnumException, so the default return after it is reached only if that
    /// call returns.
    /// </summary>
    private static global::net.velmevel.proto.CombatResult Read(global::net.velmevel.proto.CombatResult value, ProtoBuf.ProtoReader source) {
        int raw = source.ReadInt32();
        switch (raw) {
        case (int)global::net.velmevel.proto.CombatResult.CombatResult_Victory: return global::net.velmevel.proto.CombatResult.CombatResult_Victory;
        case (int)global::net.velmevel.proto.CombatResult.CombatResult_Retreat: return global::net.velmevel.proto.CombatResult.CombatResult_Retreat;
        case (int)global::net.velmevel.proto.CombatResult.CombatResult_Defeat: return global::net.velmevel.proto.CombatResult.CombatResult_Defeat;
        case (int)global::net.velmevel.proto.CombatResult.CombatResult_Unknown: return global::net.velmevel.proto.CombatResult.CombatResult_Unknown;
        default:
            source.ThrowEnumException(typeof(global::net.velmevel.proto.CombatResult), raw);
            return default(global::net.velmevel.proto.CombatResult);
        }
    }
    /// <summary>
    /// Writes the campaign record: the time, level and tier scalars first, then four repeated
    /// message lists, the optional team energy, and the chest to open.
    /// </summary>
    private static void Write(global::net.velmevel.proto.Crusader obj, ProtoBuf.ProtoWriter dest) {
        if (obj.GetType() != typeof(global::net.velmevel.proto.Crusader)) ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.Crusader), obj.GetType());
        {
            // startTime uses WriteInt64, so the full 64-bit value is kept as a varint instead of
            // being truncated to 32 bits.
            long val = obj.startTime;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(val, dest);
        }
        {
            int val = obj.level;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        {
            int val = obj.tier;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        {
            global::System.Collections.Generic.List<global::net.velmevel.proto.CrusaderHero> vali_obj = obj.levelState;
            // A null list and an empty list both write nothing, so the two cannot be told apart
            // after a round trip. Each element gets its own field-4 header and length prefix, and
            // elements go out in list order. Elements must be non-null, because the element Write
            // calls GetType on each one.
            if (vali_obj != null) {
                global::System.Collections.Generic.List<global::net.velmevel.proto.CrusaderHero> arr = vali_obj;
                foreach (global::net.velmevel.proto.CrusaderHero val in arr) {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
                    var tok = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                    Write(val, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
                }
            }
        }
        {
            // playerState has the same element type and framing as levelState, so only field
            // number 5 versus 4 keeps the two hero lists apart on the wire.
            global::System.Collections.Generic.List<global::net.velmevel.proto.CrusaderHero> vali_obj = obj.playerState;
            if (vali_obj != null) {
                global::System.Collections.Generic.List<global::net.velmevel.proto.CrusaderHero> arr = vali_obj;
                foreach (global::net.velmevel.proto.CrusaderHero val in arr) {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
                    var tok = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                    Write(val, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
                }
            }
        }
        {
            // Levels and loot records use the same per-element framing under fields 6 and 7, so
            // each entry is its own length-prefixed sub-message.
            global::System.Collections.Generic.List<global::net.velmevel.proto.CrusaderLevel> vali_obj = obj.allLevels;
            if (vali_obj != null) {
                global::System.Collections.Generic.List<global::net.velmevel.proto.CrusaderLevel> arr = vali_obj;
                foreach (global::net.velmevel.proto.CrusaderLevel val in arr) {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
                    var tok = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                    Write(val, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
                }
            }
        }
        {
            global::System.Collections.Generic.List<global::net.velmevel.proto.CrusaderLootRecord> vali_obj = obj.lootRecords;
            if (vali_obj != null) {
                global::System.Collections.Generic.List<global::net.velmevel.proto.CrusaderLootRecord> arr = vali_obj;
                foreach (global::net.velmevel.proto.CrusaderLootRecord val in arr) {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
                    var tok = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                    Write(val, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
                }
            }
        }
        // teamEnergy is written only when teamEnergySpecified is true. A real zero can still be
        // sent by setting the flag, while an unset value sends no bytes at all.
        if (obj.teamEnergySpecified)
        {
            int val = obj.teamEnergy;
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        {
            // A null chest is omitted. Otherwise it is framed as a length-prefixed sub-message
            // under field 9, like the rating in the player record.
            global::net.velmevel.proto.CrusaderChest val = obj.chestToOpen;
            if (val != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, dest);
                var tok = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads the campaign record with the same create-on-first-field pattern. Scalars overwrite,
    /// list entries are appended, and the chest is merged into any existing instance.
    /// </summary>
    private static global::net.velmevel.proto.Crusader Read(global::net.velmevel.proto.Crusader obj, ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            long i64;
            int i32;
            global::System.Collections.Generic.List<global::net.velmevel.proto.CrusaderHero> tmp;
            switch (fieldNumber) {
            case 1:
                if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::net.velmevel.proto.Crusader(), source);
                i64 = source.ReadInt64();
                obj.startTime = i64;
                continue;
            case 2:
                if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::net.velmevel.proto.Crusader(), source);
                i32 = source.ReadInt32();
                obj.level = i32;
                continue;
            case 3:
                if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::net.velmevel.proto.Crusader(), source);
                i32 = source.ReadInt32();
                obj.tier = i32;
                continue;
            case 4:
                if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::net.velmevel.proto.Crusader(), source);
                // Entries are appended to the list already on obj when there is one, so reading
                // into an existing record adds heroes rather than replacing them.
                tmp = obj.levelState;
                if (tmp == null) tmp = new global::System.Collections.Generic.List<global::net.velmevel.proto.CrusaderHero>();
                // The current field number is saved so the do-while can keep consuming
                // back-to-back field-4 entries. TryReadFieldHeader only advances when the next
                // header has that same number; otherwise it leaves the header for the outer loop.
                // For example, headers 4, 4, 5 read two heroes here and then exit so case 5 can
                // run.
                i32 = source.FieldNumber;
                do {
                    global::System.Collections.Generic.List<global::net.velmevel.proto.CrusaderHero> fld = tmp;
                    var tok0 = ProtoBuf.ProtoReader.StartSubItem(source);
                    // default(CrusaderHero) is null, so each element is built as a new object
                    // rather than merged into an existing one.
                    var tmp0 = Read(default(global::net.velmevel.proto.CrusaderHero), source);
                    ProtoBuf.ProtoReader.EndSubItem(tok0, source);
                    fld.Add(tmp0);
                } while (source.TryReadFieldHeader(i32));
                continue;
            case 5:
                if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::net.velmevel.proto.Crusader(), source);
                tmp = obj.playerState;
                if (tmp == null) tmp = new global::System.Collections.Generic.List<global::net.velmevel.proto.CrusaderHero>();
                i32 = source.FieldNumber;
                do {
                    global::System.Collections.Generic.List<global::net.velmevel.proto.CrusaderHero> fld = tmp;
                    var tok0 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmp0 = Read(default(global::net.velmevel.proto.CrusaderHero), source);
                    ProtoBuf.ProtoReader.EndSubItem(tok0, source);
                    fld.Add(tmp0);
                } while (source.TryReadFieldHeader(i32));
                continue;
            }
            // Cases 1 to 5 all end in continue, so only other field numbers reach this second
            // switch, which handles 6 to 9. Numbers outside 1 to 9 pass through both switches to
            // the extension-data path.
            switch (fieldNumber) {
            case 6:
                if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::net.velmevel.proto.Crusader(), source);
                var tmp1 = obj.allLevels;
                if (tmp1 == null) tmp1 = new global::System.Collections.Generic.List<global::net.velmevel.proto.CrusaderLevel>();
                i32 = source.FieldNumber;
                do {
                    global::System.Collections.Generic.List<global::net.velmevel.proto.CrusaderLevel> fld = tmp1;
                    var tok0 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmp0 = Read(default(global::net.velmevel.proto.CrusaderLevel), source);
                    ProtoBuf.ProtoReader.EndSubItem(tok0, source);
                    fld.Add(tmp0);
                } while (source.TryReadFieldHeader(i32));
                continue;
            case 7:
                if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::net.velmevel.proto.Crusader(), source);
                var tmp2 = obj.lootRecords;
                if (tmp2 == null) tmp2 = new global::System.Collections.Generic.List<global::net.velmevel.proto.CrusaderLootRecord>();
                i32 = source.FieldNumber;
                do {
                    global::System.Collections.Generic.List<global::net.velmevel.proto.CrusaderLootRecord> fld = tmp2;
                    var tok0 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmp0 = Read(default(global::net.velmevel.proto.CrusaderLootRecord), source);
                    ProtoBuf.ProtoReader.EndSubItem(tok0, source);
                    fld.Add(tmp0);
                } while (source.TryReadFieldHeader(i32));
                continue;
            case 8:
                if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::net.velmevel.proto.Crusader(), source);
                i32 = source.ReadInt32();
                obj.teamEnergy = i32;
                // Setting the flag makes a value read from the stream be written again by Write,
                // even when that value is zero.
                obj.teamEnergySpecified = true;
                continue;
            case 9:
                if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::net.velmevel.proto.Crusader(), source);
                // As with the PvP rating, the existing chest is handed to Read so nested fields
                // merge into it; a fresh chest is used when none was set.
                var val = obj.chestToOpen;
                var tok1 = ProtoBuf.ProtoReader.StartSubItem(source);
                var tmp3 = Read(val, source);
                ProtoBuf.ProtoReader.EndSubItem(tok1, source);
                {
                    var tmp4 = tmp3;
                    if (tmp4 != null) obj.chestToOpen = tmp4;
                }
                continue;
            }
            // Any field number from 1 to 9 has already continued, so only unknown fields reach
            // here and are stored as extension data.
            if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::net.velmevel.proto.Crusader(), source);
            source.AppendExtensionData(obj);
        }
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::net.velmevel.proto.Crusader(), source);
        return obj;
    }
    /// <summary>
    /// Writes the reward chest. round is always sent, even when 0, and each reward becomes its own
    /// length-prefixed field-2 element in list order. A null rewards list writes nothing.
    /// </summary>
    private static void Write(global::net.velmevel.proto.CrusaderChest obj, ProtoBuf.ProtoWriter dest) {
        if (obj.GetType() != typeof(global::net.velmevel.proto.CrusaderChest)) ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.CrusaderChest), obj.GetType());
        {
            int val = obj.round;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        {
            global::System.Collections.Generic.List<global::net.velmevel.proto.GameThingInfo> vali_obj = obj.rewards;
            if (vali_obj != null) {
                global::System.Collections.Generic.List<global::net.velmevel.proto.GameThingInfo> arr = vali_obj;
                foreach (global::net.velmevel.proto.GameThingInfo val in arr) {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                    var tok = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                    Write(val, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
                }
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads the reward chest. A round repeated in the stream keeps its last value, while rewards
    /// accumulate across every field-2 entry seen.
    /// </summary>
    private static global::net.velmevel.proto.CrusaderChest Read(global::net.velmevel.proto.CrusaderChest obj, ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            int i32;
            switch (fieldNumber) {
            case 1:
                if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::net.velmevel.proto.CrusaderChest(), source);
                i32 = source.ReadInt32();
                obj.round = i32;
                continue;
            case 2:
                if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::net.velmevel.proto.CrusaderChest(), source);
                var tmp = obj.rewards;
                if (tmp == null) tmp = new global::System.Collections.Generic.List<global::net.velmevel.proto.GameThingInfo>();
                // Consecutive field-2 entries are consumed together by the do-while. Non-adjacent
                // ones re-enter this case later and are appended as well, so reward order follows
                // stream order.
                i32 = source.FieldNumber;
                do {
                    global::System.Collections.Generic.List<global::net.velmevel.proto.GameThingInfo> fld = tmp;
                    var tok0 = ProtoBuf.ProtoReader.StartSubItem(source);
                    // Each reward is read into a new GameThingInfo, because default of a reference
                    // type is null, then added to the list.
                    var tmp0 = Read(default(global::net.velmevel.proto.GameThingInfo), source);
                    ProtoBuf.ProtoReader.EndSubItem(tok0, source);
                    fld.Add(tmp0);
                } while (source.TryReadFieldHeader(i32));
                continue;
            }
            if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::net.velmevel.proto.CrusaderChest(), source);
            source.AppendExtensionData(obj);
        }
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::net.velmevel.proto.CrusaderChest(), source);
        return obj;
    }
    /// <summary>
    /// Writes one hero. id is skipped when null, and hpRate and defeat are always written. row,
    /// column and maxHp each need their Specified flag, so a hero placed at row 0 still sends that
    /// 0 once rowSpecified is set.
    /// </summary>
    private static void Write(global::net.velmevel.proto.CrusaderHero obj, ProtoBuf.ProtoWriter dest) {
        if (obj.GetType() != typeof(global::net.velmevel.proto.CrusaderHero)) ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.CrusaderHero), obj.GetType());
        {
            string val = obj.id;
            if (val != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
        }
        {
            int val = obj.hpRate;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        {
            bool val = obj.defeat;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            // WriteBoolean emits one varint byte, 0 for false and 1 for true, after the key byte
            // 0x18 for field 3.
            ProtoBuf.ProtoWriter.WriteBoolean(val, dest);
        }
        if (obj.rowSpecified)
        {
            int val = obj.row;
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        if (obj.columnSpecified)
        {
            int val = obj.column;
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        // Without maxHpSpecified no bytes go out for field 6, so a reader sees maxHp only when the
        // sender explicitly marked it present.
        if (obj.maxHpSpecified)
        {
            int val = obj.maxHp;
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        // Emits any unknown hero fields kept from an earlier read, after field 6, so they survive
        // being written back out.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
}
