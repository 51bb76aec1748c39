/*
 * Converts army combat commands to and from the protobuf wire format, with one static Write/Read
 * pair per message type in a single partial TypeModel. Each Write first rejects runtime subtypes.
 * It then writes every present field as a numbered header followed by its value, nests MsgVector3
 * values as length-prefixed sub-items through that type's own Write/Read overloads, and finally
 * replays any stored unknown fields. Each Read loops over field headers until the reader returns
 * 0. It creates the target object lazily, so an instance passed in by the caller is filled in
 * place, and it keeps unrecognized fields in the object's extension data. Optional scalars travel
 * with a matching Specified flag, which the writer checks and the reader sets.
 */
using System.Collections.Generic;
using System;
using ProtoBuf.Meta;
using net.velmevel.proto;

public sealed partial class EvnoRia : TypeModel {
    /// <summary>
    /// Writes the single optional ability slot as field 1 and then any unknown fields kept from an
    /// earlier read.
    /// </summary>
    private static void Write(CombatCommandArmyAbility obj, ProtoBuf.ProtoWriter writer) {
        // The match must be exact, not assignable, because this writer only knows the fields of
        // this exact type. An instance of a derived class would silently lose its extra data, so
        // it throws instead.
        if (obj.GetType() != typeof(CombatCommandArmyAbility)) TypeModel.ThrowUnexpectedSubtype(typeof(CombatCommandArmyAbility), obj.GetType());
        // The field is written only when the Specified flag is set. This keeps "absent" apart from
        // "set to AS_Invalid": AS_Invalid with the flag set writes 08 00, and with the flag clear it writes
        // nothing.
        if (obj.abilitySlotSpecified) {
            AbilitySlot slot = obj.abilitySlot;
            // Field 1 with the varint wire type gives the header byte (1 << 3) | 0 = 0x08. For
            // example, AbilitySlot.AS_Passive1 goes out as the two bytes 08 03.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            // Each member is mapped to its wire number explicitly, so the encoding does not depend
            // on the enum's underlying values.
            switch (slot) {
                case AbilitySlot.AS_Invalid: ProtoBuf.ProtoWriter.WriteInt32(0, writer); break;
                case AbilitySlot.AS_Default: ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
                case AbilitySlot.AS_Active: ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
                case AbilitySlot.AS_Passive1: ProtoBuf.ProtoWriter.WriteInt32(3, writer); break;
                case AbilitySlot.AS_Passive2: ProtoBuf.ProtoWriter.WriteInt32(4, writer); break;
                case AbilitySlot.AS_Passive3: ProtoBuf.ProtoWriter.WriteInt32(5, writer); break;
                case AbilitySlot.AS_Passive4: ProtoBuf.ProtoWriter.WriteInt32(6, writer); break;
                // Any value outside the seven listed members, such as a cast integer, throws
                // instead of writing an undefined number.
                default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, slot); break;
            }
        }
        // Unknown fields kept from an earlier read are written after the known ones, so a message
        // passes through this code without losing data it does not understand.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Returns obj filled from the stream, or a new instance when obj is null. Values read here
    /// overwrite the matching fields of a passed-in object, and fields absent from the stream keep
    /// their current values.
    /// </summary>
    private static CombatCommandArmyAbility Read(CombatCommandArmyAbility obj, ProtoBuf.ProtoReader reader) {
        AbilitySlot slot = default(AbilitySlot);
        int field;
        // ReadFieldHeader returns 0 at the end of the message or sub-item, which ends the loop.
        // Fields may arrive in any order.
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field == 1) {
                // The object is created only once a field arrives, and it is registered with the
                // reader through NoteObject before being filled.
                if (obj == null) { CombatCommandArmyAbility created; ProtoBuf.ProtoReader.NoteObject(created = new CombatCommandArmyAbility(), reader); obj = created; }
                int value = reader.ReadInt32();
                switch (value) {
                    case 0: slot = AbilitySlot.AS_Invalid; break;
                    case 1: slot = AbilitySlot.AS_Default; break;
                    case 2: slot = AbilitySlot.AS_Active; break;
                    case 3: slot = AbilitySlot.AS_Passive1; break;
                    case 4: slot = AbilitySlot.AS_Passive2; break;
                    case 5: slot = AbilitySlot.AS_Passive3; break;
                    case 6: slot = AbilitySlot.AS_Passive4; break;
                    // A wire value with no mapping, for example 7, throws rather than being
                    // stored.
                    default: reader.ThrowEnumException(typeof(AbilitySlot), value); break;
                }
                obj.abilitySlot = slot;
                // Setting the flag lets a later Write emit the field again, so presence survives a
                // round trip even when the value is AS_Invalid.
                obj.abilitySlotSpecified = true;
                continue;
            }
            // Any other field number is stored on the object as extension data instead of being
            // dropped, so the writer can replay it.
            if (obj == null) { CombatCommandArmyAbility created; ProtoBuf.ProtoReader.NoteObject(created = new CombatCommandArmyAbility(), reader); obj = created; }
            reader.AppendExtensionData(obj);
        }
        // An empty message still yields a fresh default instance, so the result is never null.
        if (obj == null) { CombatCommandArmyAbility created; ProtoBuf.ProtoReader.NoteObject(created = new CombatCommandArmyAbility(), reader); obj = created; }
        return obj;
    }
    /// <summary>
    /// A die command carries no fields of its own, so only unknown fields kept from an earlier read
    /// are written. An instance with none encodes as zero bytes.
    /// </summary>
    private static void Write(CombatCommandArmyDie obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(CombatCommandArmyDie)) TypeModel.ThrowUnexpectedSubtype(typeof(CombatCommandArmyDie), obj.GetType());
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Every field is unknown for this type, so each one goes to extension data. An empty stream
    /// returns a new, empty instance.
    /// </summary>
    private static CombatCommandArmyDie Read(CombatCommandArmyDie obj, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (obj == null) { CombatCommandArmyDie created; ProtoBuf.ProtoReader.NoteObject(created = new CombatCommandArmyDie(), reader); obj = created; }
            reader.AppendExtensionData(obj);
        }
        if (obj == null) { CombatCommandArmyDie created; ProtoBuf.ProtoReader.NoteObject(created = new CombatCommandArmyDie(), reader); obj = created; }
        return obj;
    }
    /// <summary>
    /// Writes the optional buff id as field 1. A buffId of 0 with the flag set writes 08 00, and
    /// with the flag clear it writes nothing.
    /// </summary>
    private static void Write(CombatCommandArmyDisableProcPayload obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(CombatCommandArmyDisableProcPayload)) TypeModel.ThrowUnexpectedSubtype(typeof(CombatCommandArmyDisableProcPayload), obj.GetType());
        if (obj.buffIdSpecified) { int buffId = obj.buffId; ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(buffId, writer); }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Field 1 fills buffId and marks it specified. If field 1 repeats, the last value read wins.
    /// </summary>
    private static CombatCommandArmyDisableProcPayload Read(CombatCommandArmyDisableProcPayload obj, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field == 1) {
                if (obj == null) { CombatCommandArmyDisableProcPayload created; ProtoBuf.ProtoReader.NoteObject(created = new CombatCommandArmyDisableProcPayload(), reader); obj = created; }
                int buffId = reader.ReadInt32();
                obj.buffId = buffId;
                obj.buffIdSpecified = true;
                continue;
            }
            if (obj == null) { CombatCommandArmyDisableProcPayload created; ProtoBuf.ProtoReader.NoteObject(created = new CombatCommandArmyDisableProcPayload(), reader); obj = created; }
            reader.AppendExtensionData(obj);
        }
        if (obj == null) { CombatCommandArmyDisableProcPayload created; ProtoBuf.ProtoReader.NoteObject(created = new CombatCommandArmyDisableProcPayload(), reader); obj = created; }
        return obj;
    }
    /// <summary>
    /// The layout matches the disable payload, so the bytes of the two payloads are identical.
    /// Which type they become depends on which Read the caller invokes.
    /// </summary>
    private static void Write(CombatCommandArmyEnableProcPayload obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(CombatCommandArmyEnableProcPayload)) TypeModel.ThrowUnexpectedSubtype(typeof(CombatCommandArmyEnableProcPayload), obj.GetType());
        if (obj.buffIdSpecified) { int buffId = obj.buffId; ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(buffId, writer); }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    private static CombatCommandArmyEnableProcPayload Read(CombatCommandArmyEnableProcPayload obj, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field == 1) {
                if (obj == null) { CombatCommandArmyEnableProcPayload created; ProtoBuf.ProtoReader.NoteObject(created = new CombatCommandArmyEnableProcPayload(), reader); obj = created; }
                int buffId = reader.ReadInt32();
                obj.buffId = buffId;
                obj.buffIdSpecified = true;
                continue;
            }
            if (obj == null) { CombatCommandArmyEnableProcPayload created; ProtoBuf.ProtoReader.NoteObject(created = new CombatCommandArmyEnableProcPayload(), reader); obj = created; }
            reader.AppendExtensionData(obj);
        }
        if (obj == null) { CombatCommandArmyEnableProcPayload created; ProtoBuf.ProtoReader.NoteObject(created = new CombatCommandArmyEnableProcPayload(), reader); obj = created; }
        return obj;
    }
    /// <summary>
    /// Writes three optional varint ids in field order. For example, payloadId 5, initiatorId 2 and
    /// targetId 9 encode as 08 05 10 02 18 09, because the headers for fields 2 and 3 are 0x10 and
    /// 0x18.
    /// </summary>
    private static void Write(CombatCommandArmyFireProjectile obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(CombatCommandArmyFireProjectile)) TypeModel.ThrowUnexpectedSubtype(typeof(CombatCommandArmyFireProjectile), obj.GetType());
        if (obj.payloadIdSpecified) { int payloadId = obj.payloadId; ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(payloadId, writer); }
        if (obj.initiatorIdSpecified) { int initiatorId = obj.initiatorId; ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(initiatorId, writer); }
        if (obj.targetIdSpecified) { int targetId = obj.targetId; ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(targetId, writer); }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// The three ids share one temporary. Each branch writes its value and flag and then moves on
    /// to the next header.
    /// </summary>
    private static CombatCommandArmyFireProjectile Read(CombatCommandArmyFireProjectile obj, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            int value;
            if (field == 1) {
                if (obj == null) { CombatCommandArmyFireProjectile created; ProtoBuf.ProtoReader.NoteObject(created = new CombatCommandArmyFireProjectile(), reader); obj = created; }
                value = reader.ReadInt32();
                obj.payloadId = value;
                obj.payloadIdSpecified = true;
                continue;
            }
            if (field == 2) {
                if (obj == null) { CombatCommandArmyFireProjectile created; ProtoBuf.ProtoReader.NoteObject(created = new CombatCommandArmyFireProjectile(), reader); obj = created; }
                value = reader.ReadInt32();
                obj.initiatorId = value;
                obj.initiatorIdSpecified = true;
                continue;
            }
            if (field == 3) {
                if (obj == null) { CombatCommandArmyFireProjectile created; ProtoBuf.ProtoReader.NoteObject(created = new CombatCommandArmyFireProjectile(), reader); obj = created; }
                value = reader.ReadInt32();
                obj.targetId = value;
                obj.targetIdSpecified = true;
                continue;
            }
            if (obj == null) { CombatCommandArmyFireProjectile created; ProtoBuf.ProtoReader.NoteObject(created = new CombatCommandArmyFireProjectile(), reader); obj = created; }
            reader.AppendExtensionData(obj);
        }
        if (obj == null) { CombatCommandArmyFireProjectile created; ProtoBuf.ProtoReader.NoteObject(created = new CombatCommandArmyFireProjectile(), reader); obj = created; }
        return obj;
    }
    /// <summary>
    /// Like the die command, this type has no known fields, and only unknown fields kept from an
    /// earlier read are written.
    /// </summary>
    private static void Write(CombatCommandArmyMarch obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(CombatCommandArmyMarch)) TypeModel.ThrowUnexpectedSubtype(typeof(CombatCommandArmyMarch), obj.GetType());
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    private static CombatCommandArmyMarch Read(CombatCommandArmyMarch obj, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (obj == null) { CombatCommandArmyMarch created; ProtoBuf.ProtoReader.NoteObject(created = new CombatCommandArmyMarch(), reader); obj = created; }
            reader.AppendExtensionData(obj);
        }
        if (obj == null) { CombatCommandArmyMarch created; ProtoBuf.ProtoReader.NoteObject(created = new CombatCommandArmyMarch(), reader); obj = created; }
        return obj;
    }
    /// <summary>
    /// Each point is written as its own field 1 entry rather than as one packed block. A null list
    /// and an empty list both produce no bytes.
    /// </summary>
    private static void Write(CombatCommandArmyMovePath obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(CombatCommandArmyMovePath)) TypeModel.ThrowUnexpectedSubtype(typeof(CombatCommandArmyMovePath), obj.GetType());
        List<MsgVector3> path = obj.path;
        if (path != null) {
            foreach (MsgVector3 point in path) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                // StartSubItem opens a length-prefixed nested message, and the token must be
                // passed to the matching EndSubItem after the point's own fields are written.
                // Unbalanced calls would corrupt the length prefix.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(point, writer); Write(point, writer); ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads repeated field 1 entries as MsgVector3 points, and sends other fields to extension
    /// data.
    /// </summary>
    private static CombatCommandArmyMovePath Read(CombatCommandArmyMovePath obj, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field == 1) {
                if (obj == null) { CombatCommandArmyMovePath created; ProtoBuf.ProtoReader.NoteObject(created = new CombatCommandArmyMovePath(), reader); obj = created; }
                List<MsgVector3> path = obj.path;
                if (path == null) path = new List<MsgVector3>();
                // The current field number is captured so the inner loop keeps consuming only
                // entries of that same field.
                int fieldNumber = reader.FieldNumber;
                // A run of consecutive field 1 entries is read in this tight loop.
                // TryReadFieldHeader consumes the next header only if it matches. Passing null
                // makes each point a fresh MsgVector3 rather than a merge into an earlier one.
                do { ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader); MsgVector3 point = Read((MsgVector3)null, reader); ProtoBuf.ProtoReader.EndSubItem(token, reader); path.Add(point); } while (reader.TryReadFieldHeader(fieldNumber));
                continue;
            }
            if (obj == null) { CombatCommandArmyMovePath created; ProtoBuf.ProtoReader.NoteObject(created = new CombatCommandArmyMovePath(), reader); obj = created; }
            reader.AppendExtensionData(obj);
        }
        if (obj == null) { CombatCommandArmyMovePath created; ProtoBuf.ProtoReader.NoteObject(created = new CombatCommandArmyMovePath(), reader); obj = created; }
        return obj;
    }
    /// <summary>
    /// Writes the optional location as a nested field 1. The header byte is (1 &lt;&lt; 3) | 2 =
    /// 0x0A for the length-delimited wire type.
    /// </summary>
    private static void Write(CombatCommandArmyMovePoint obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(CombatCommandArmyMovePoint)) TypeModel.ThrowUnexpectedSubtype(typeof(CombatCommandArmyMovePoint), obj.GetType());
        MsgVector3 location = obj.location;
        if (location != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer); ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(location, writer); Write(location, writer); ProtoBuf.ProtoWriter.EndSubItem(token, writer); }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    private static CombatCommandArmyMovePoint Read(CombatCommandArmyMovePoint obj, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field == 1) {
                if (obj == null) { CombatCommandArmyMovePoint created; ProtoBuf.ProtoReader.NoteObject(created = new CombatCommandArmyMovePoint(), reader); obj = created; }
                // The existing location is passed in, so a repeated field 1 merges into the same
                // MsgVector3 rather than replacing it.
                MsgVector3 location = obj.location; ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader); MsgVector3 result = Read(location, reader); ProtoBuf.ProtoReader.EndSubItem(token, reader);
                // The location is assigned only when the nested read returns an object, so an
                // existing value is kept otherwise.
                if (result != null) obj.location = result;
                continue;
            }
            if (obj == null) { CombatCommandArmyMovePoint created; ProtoBuf.ProtoReader.NoteObject(created = new CombatCommandArmyMovePoint(), reader); obj = created; }
            reader.AppendExtensionData(obj);
        }
        if (obj == null) { CombatCommandArmyMovePoint created; ProtoBuf.ProtoReader.NoteObject(created = new CombatCommandArmyMovePoint(), reader); obj = created; }
        return obj;
    }
    /// <summary>
    /// Writes the optional target id as a varint in field 1. It then writes the optional offset as
    /// a nested vector in field 2, whose header byte is (2 &lt;&lt; 3) | 2 = 0x12.
    /// </summary>
    private static void Write(CombatCommandArmyMoveTarget obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(CombatCommandArmyMoveTarget)) TypeModel.ThrowUnexpectedSubtype(typeof(CombatCommandArmyMoveTarget), obj.GetType());
        if (obj.targetIdSpecified) { int targetId = obj.targetId; ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(targetId, writer); }
        MsgVector3 offset = obj.offset;
        if (offset != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer); ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(offset, writer); Write(offset, writer); ProtoBuf.ProtoWriter.EndSubItem(token, writer); }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// The target id and the offset are read independently, so either may be missing. A repeated
    /// offset merges into the current one, as in the move-point read.
    /// </summary>
    private static CombatCommandArmyMoveTarget Read(CombatCommandArmyMoveTarget obj, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field == 1) {
                if (obj == null) { CombatCommandArmyMoveTarget created; ProtoBuf.ProtoReader.NoteObject(created = new CombatCommandArmyMoveTarget(), reader); obj = created; }
                int targetId = reader.ReadInt32();
                obj.targetId = targetId;
                obj.targetIdSpecified = true;
                continue;
            }
            if (field == 2) {
                if (obj == null) { CombatCommandArmyMoveTarget created; ProtoBuf.ProtoReader.NoteObject(created = new CombatCommandArmyMoveTarget(), reader); obj = created; }
                MsgVector3 offset = obj.offset; ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader); MsgVector3 result = Read(offset, reader); ProtoBuf.ProtoReader.EndSubItem(token, reader);
                if (result != null) obj.offset = result;
                continue;
            }
            if (obj == null) { CombatCommandArmyMoveTarget created; ProtoBuf.ProtoReader.NoteObject(created = new CombatCommandArmyMoveTarget(), reader); obj = created; }
            reader.AppendExtensionData(obj);
        }
        if (obj == null) { CombatCommandArmyMoveTarget created; ProtoBuf.ProtoReader.NoteObject(created = new CombatCommandArmyMoveTarget(), reader); obj = created; }
        return obj;
    }
    /// <summary>
    /// Writes the optional buff id as field 1, in the same layout as the proc payloads.
    /// </summary>
    private static void Write(CombatCommandArmyRemoveBuff obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(CombatCommandArmyRemoveBuff)) TypeModel.ThrowUnexpectedSubtype(typeof(CombatCommandArmyRemoveBuff), obj.GetType());
        if (obj.buffIdSpecified) { int buffId = obj.buffId; ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(buffId, writer); }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    private static CombatCommandArmyRemoveBuff Read(CombatCommandArmyRemoveBuff obj, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field == 1) {
                if (obj == null) { CombatCommandArmyRemoveBuff created; ProtoBuf.ProtoReader.NoteObject(created = new CombatCommandArmyRemoveBuff(), reader); obj = created; }
                int buffId = reader.ReadInt32();
                obj.buffId = buffId;
                obj.buffIdSpecified = true;
                continue;
            }
            if (obj == null) { CombatCommandArmyRemoveBuff created; ProtoBuf.ProtoReader.NoteObject(created = new CombatCommandArmyRemoveBuff(), reader); obj = created; }
            reader.AppendExtensionData(obj);
        }
        if (obj == null) { CombatCommandArmyRemoveBuff created; ProtoBuf.ProtoReader.NoteObject(created = new CombatCommandArmyRemoveBuff(), reader); obj = created; }
        return obj;
    }
    /// <summary>
    /// Writes the optional team enum, amount and tag as fields 1 to 3. For example, TEAM_ENEMY with
    /// amount 10 and no tag encodes as 08 02 10 0A.
    /// </summary>
    private static void Write(CombatCommandArmyRemoveEnergy obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(CombatCommandArmyRemoveEnergy)) TypeModel.ThrowUnexpectedSubtype(typeof(CombatCommandArmyRemoveEnergy), obj.GetType());
        if (obj.teamSpecified) {
            Team team = obj.team;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            switch (team) {
                case Team.TEAM_UNKNOWN: ProtoBuf.ProtoWriter.WriteInt32(0, writer); break;
                case Team.TEAM_FRIEND: ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
                case Team.TEAM_ENEMY: ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
                default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, team); break;
            }
        }
        // As a plain int32 varint, a negative amount is sign-extended and takes ten bytes on the
        // wire, while small positive values take one.
        if (obj.amountSpecified) { int amount = obj.amount; ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(amount, writer); }
        if (obj.tagSpecified) { int tag = obj.tag; ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(tag, writer); }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Team is mapped through a switch, and amount and tag are copied directly. Each sets its
    /// Specified flag only when its field is present.
    /// </summary>
    private static CombatCommandArmyRemoveEnergy Read(CombatCommandArmyRemoveEnergy obj, ProtoBuf.ProtoReader reader) {
        Team team = default(Team);
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            int value;
            if (field == 1) {
                if (obj == null) { CombatCommandArmyRemoveEnergy created; ProtoBuf.ProtoReader.NoteObject(created = new CombatCommandArmyRemoveEnergy(), reader); obj = created; }
                value = reader.ReadInt32();
                switch (value) {
                    case 0: team = Team.TEAM_UNKNOWN; break;
                    case 1: team = Team.TEAM_FRIEND; break;
                    case 2: team = Team.TEAM_ENEMY; break;
                    // A team number other than 0, 1 or 2 throws, so an unknown team is never
                    // stored.
                    default: reader.ThrowEnumException(typeof(Team), value); break;
                }
                obj.team = team;
                obj.teamSpecified = true;
                continue;
            }
            if (field == 2) {
                if (obj == null) { CombatCommandArmyRemoveEnergy created; ProtoBuf.ProtoReader.NoteObject(created = new CombatCommandArmyRemoveEnergy(), reader); obj = created; }
                value = reader.ReadInt32();
                obj.amount = value;
                obj.amountSpecified = true;
                continue;
            }
            if (field == 3) {
                if (obj == null) { CombatCommandArmyRemoveEnergy created; ProtoBuf.ProtoReader.NoteObject(created = new CombatCommandArmyRemoveEnergy(), reader); obj = created; }
                value = reader.ReadInt32();
                obj.tag = value;
                obj.tagSpecified = true;
                continue;
            }
            if (obj == null) { CombatCommandArmyRemoveEnergy created; ProtoBuf.ProtoReader.NoteObject(created = new CombatCommandArmyRemoveEnergy(), reader); obj = created; }
            reader.AppendExtensionData(obj);
        }
        if (obj == null) { CombatCommandArmyRemoveEnergy created; ProtoBuf.ProtoReader.NoteObject(created = new CombatCommandArmyRemoveEnergy(), reader); obj = created; }
        return obj;
    }
    /// <summary>
    /// Writes the optional target id and slot number as varints in fields 1 and 2, and the pair
    /// type as an enum in field 3.
    /// </summary>
    private static void Write(CombatCommandArmySetTarget obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(CombatCommandArmySetTarget)) TypeModel.ThrowUnexpectedSubtype(typeof(CombatCommandArmySetTarget), obj.GetType());
        if (obj.targetIdSpecified) { int targetId = obj.targetId; ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(targetId, writer); }
        if (obj.slotNumSpecified) { int slotNum = obj.slotNum; ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(slotNum, writer); }
        if (obj.pairTypeSpecified) {
            CombatPairType pairType = obj.pairType;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            // Pair types map to 0 to 2 in this explicit order, and any other value throws before
            // anything is written for it.
            switch (pairType) {
                case CombatPairType.COMBAT_PAIR_NONE: ProtoBuf.ProtoWriter.WriteInt32(0, writer); break;
                case CombatPairType.COMBAT_PAIR_FLANK: ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
                case CombatPairType.COMBAT_PAIR_MATCHED: ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
                default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, pairType); break;
            }
        }
        // Unknown fields kept from an earlier read come last, after the three known fields.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
}
