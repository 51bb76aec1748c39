/*
 * Converts alliance-related protobuf messages between objects and bytes. Each message type has its
 * own overload of Read or Write on this partial TypeModel, and the compiler picks the overload
 * from the static type of the argument. Read overloads loop over field headers until the reader
 * returns 0. They create the instance lazily on the first field, register it with NoteObject, and
 * store unrecognised fields as extension data. Write overloads emit known fields in ascending
 * field-number order and then append any stored extension data. Nested and repeated messages are
 * framed with StartSubItem/EndSubItem around a recursive call. Enums are mapped explicitly to wire
 * integers, and any unnamed value throws.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;

public sealed partial class EvnoRia : ProtoBuf.Meta.TypeModel
{

    /// <summary>
    /// Decodes an AllianceBrief, filling the passed instance when there is one and creating one
    /// otherwise. Fields 1 to 10 map to the members assigned below. If a field number appears
    /// twice, the later value overwrites the earlier one, because each case only assigns.
    /// </summary>
    private static global::net.velmevel.proto.AllianceBrief Read(global::net.velmevel.proto.AllianceBrief instance, global::ProtoBuf.ProtoReader source)
    {
        // Scratch slot for the AllianceType read from field 8. An unmapped wire value throws
        // before the assignment to instance.type, so that member never receives an unnamed enum
        // value from this path.
        global::net.velmevel.proto.AllianceType tmp = default(global::net.velmevel.proto.AllianceType);
        int num;
        // ReadFieldHeader returns 0 at the end of the message or sub-item, which ends the loop.
        // Positive results are field numbers; for example, tag byte 0x08 decodes as field 1 with
        // varint wire type.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                    case 1:
                    {
                        // The instance is created only when the first field arrives, so every case
                        // repeats this block: any field may come first. NoteObject registers the
                        // new object with the reader for reference tracking.
                        if(instance == null) {
                        instance = new global::net.velmevel.proto.AllianceBrief();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // Field 1 is read as a 64-bit varint, so the full long range of allianceId
                        // round-trips.
                        long index = source.ReadInt64();
                        instance.allianceId = index;
                    }
                    continue;
                    case 2:
                    {
                        if(instance == null) {
                        instance = new global::net.velmevel.proto.AllianceBrief();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        int index = source.ReadInt32();
                        instance.logo = index;
                    }
                    continue;
                    case 3:
                    {
                        if(instance == null) {
                        instance = new global::net.velmevel.proto.AllianceBrief();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        string index = source.ReadString();
                        // Only a non-null string replaces the current value. When reading into an
                        // existing instance, a null result leaves its old country in place.
                        if((object)index != null)
                        {
                            instance.country = index;
                        }
                    }
                    continue;
                    case 4:
                    {
                        if(instance == null) {
                        instance = new global::net.velmevel.proto.AllianceBrief();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // Same rule as country: name is overwritten only by a non-null string.
                        string index = source.ReadString();
                        if((object)index != null)
                        {
                            instance.name = index;
                        }
                    }
                    continue;
                    case 5:
                    {
                        if(instance == null) {
                        instance = new global::net.velmevel.proto.AllianceBrief();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // Fields 5, 6 and 7 are plain int32 varints with no presence flag, so an
                        // absent field cannot be told apart from a value of 0.
                        int index = source.ReadInt32();
                        instance.memberCount = index;
                    }
                    continue;
                    case 6:
                    {
                        if(instance == null) {
                        instance = new global::net.velmevel.proto.AllianceBrief();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        int index = source.ReadInt32();
                        instance.levelReq = index;
                    }
                    continue;
                    case 7:
                    {
                        if(instance == null) {
                        instance = new global::net.velmevel.proto.AllianceBrief();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        int index = source.ReadInt32();
                        instance.ratingReq = index;
                    }
                    continue;
                    case 8:
                    {
                        if(instance == null) {
                        instance = new global::net.velmevel.proto.AllianceBrief();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        int index = source.ReadInt32();
                        // Wire numbers map explicitly to names: for example, 2 becomes
                        // AT_APPLICATION. Any other number, such as 5, reaches ThrowEnumException
                        // instead of being cast.
                        switch(index)
                        {
                            case 0: tmp = global::net.velmevel.proto.AllianceType.AT_OPEN; break;
                            case 1: tmp = global::net.velmevel.proto.AllianceType.AT_CLOSE; break;
                            case 2: tmp = global::net.velmevel.proto.AllianceType.AT_APPLICATION; break;
                            default: source.ThrowEnumException(typeof(global::net.velmevel.proto.AllianceType), index); break;
                        }
                        instance.type = tmp;
                    }
                    continue;
                    case 9:
                    {
                        if(instance == null) {
                        instance = new global::net.velmevel.proto.AllianceBrief();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // Field 9 is the one field here with a presence flag. appliedSpecified is
                        // set to true along with the value, so an explicit false can be told apart
                        // from a missing field.
                        bool tmp2 = source.ReadBoolean();
                        instance.applied = tmp2;
                        instance.appliedSpecified = true;
                    }
                    continue;
                    case 10:
                    {
                        if(instance == null) {
                        instance = new global::net.velmevel.proto.AllianceBrief();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // Field 10 follows the same non-null rule as the other strings.
                        string index = source.ReadString();
                        if((object)index != null)
                        {
                            instance.declaration = index;
                        }
                    }
                    continue;

            }

            // This point is reached only when no case matched, because each handled case jumps
            // back with continue. The unknown field is kept as extension data on the instance so a
            // later Write can re-emit it.
            if(instance == null) {
            instance = new global::net.velmevel.proto.AllianceBrief();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            source.AppendExtensionData(instance);
        }
        // A message with no fields at all still produces a new, registered AllianceBrief rather
        // than null.
        if(instance == null)
        {
            instance = new global::net.velmevel.proto.AllianceBrief();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Writes the enum as field 1, a varint: AD_ALLIANCE is written as 0 and AD_COUNT as 1. Any
    /// other value goes to ThrowEnumException.
    /// </summary>
    private static  void Write(global::net.velmevel.proto.AllianceDataBlob value, global::ProtoBuf.ProtoWriter dest)
    {
        ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        switch (value)
        {
            case global::net.velmevel.proto.AllianceDataBlob.AD_ALLIANCE: ProtoBuf.ProtoWriter.WriteInt32(0, dest); break;
            case global::net.velmevel.proto.AllianceDataBlob.AD_COUNT: ProtoBuf.ProtoWriter.WriteInt32(1, dest); break;
            default: ProtoWriter.ThrowEnumException(dest, value); break;
        }
    }

    /// <summary>
    /// Reads a single int32 and maps it back to the enum. No field header is read here, so the
    /// caller must already have consumed it. The incoming value is returned only after a matching
    /// case replaces it.
    /// </summary>
    private static global::net.velmevel.proto.AllianceDataBlob Read(global::net.velmevel.proto.AllianceDataBlob value, ProtoBuf.ProtoReader source)
    {
        int num = source.ReadInt32();
        switch (num)
        {
            case 0: value = global::net.velmevel.proto.AllianceDataBlob.AD_ALLIANCE; break;
            case 1: value = global::net.velmevel.proto.AllianceDataBlob.AD_COUNT; break;
            default: source.ThrowEnumException(typeof(global::net.velmevel.proto.AllianceDataBlob), num); break;
        }
        return value;
    }

    /// <summary>
    /// Serialises an AllianceDetail. The exact-type check rejects derived objects, so a subclass is
    /// never written as if it were the base type.
    /// </summary>
    private static  void Write(global::net.velmevel.proto.AllianceDetail instance, global::ProtoBuf.ProtoWriter dest)
    {
        if(instance.GetType() != typeof(global::net.velmevel.proto.AllianceDetail))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.AllianceDetail), instance.GetType());
        }
        // Numeric fields are written unconditionally. A zero still costs a header and a value:
        // allianceId 0 produces the bytes 0x08 0x00.
        long var_allianceId = instance.allianceId;
        ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(var_allianceId, dest);
        int var_logo = instance.logo;
        ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(var_logo, dest);
        string var_country = instance.country;
        // Null strings are skipped entirely. The Read side then leaves the corresponding member at
        // whatever value the new instance starts with.
        if(var_country != null)
        {
            ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(var_country, dest);
        }
        string var_name = instance.name;
        if(var_name != null)
        {
            ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(var_name, dest);
        }
        // Field 5 in this message is alliancePoint. In AllianceBrief, field 5 is memberCount,
        // because field numbers belong to each message separately.
        int var_alliancePoint = instance.alliancePoint;
        ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(var_alliancePoint, dest);
        // Here type is field 6, while AllianceBrief reads it from field 8. The mapping (0, 1, 2)
        // mirrors the Read side of this message.
        global::net.velmevel.proto.AllianceType var_type = instance.type;
        ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
        switch (var_type)
        {
            case global::net.velmevel.proto.AllianceType.AT_OPEN: ProtoBuf.ProtoWriter.WriteInt32(0, dest); break;
            case global::net.velmevel.proto.AllianceType.AT_CLOSE: ProtoBuf.ProtoWriter.WriteInt32(1, dest); break;
            case global::net.velmevel.proto.AllianceType.AT_APPLICATION: ProtoBuf.ProtoWriter.WriteInt32(2, dest); break;
            default: ProtoWriter.ThrowEnumException(dest, var_type); break;
        }
        // levelReq and ratingReq sit at fields 7 and 8 here. In AllianceBrief they are fields 6
        // and 7, so the two messages cannot share a reader.
        int var_levelReq = instance.levelReq;
        ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(var_levelReq, dest);
        int var_ratingReq = instance.ratingReq;
        ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(var_ratingReq, dest);
        string var_declaration = instance.declaration;
        if(var_declaration != null)
        {
            ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(var_declaration, dest);
        }
        // notice is written as field 10 only when it is not null. Field 9 above carries
        // declaration.
        string var_notice = instance.notice;
        if(var_notice != null)
        {
            ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(var_notice, dest);
        }
        // A null members list writes nothing, and so does an empty one. Otherwise each element
        // becomes its own field-11 entry. Its tag byte is (11 << 3) | 2 = 90, or 0x5A, followed by
        // a length-prefixed body.
        var oneof_nestedMessage = instance.members;
        if(oneof_nestedMessage != null)
        {
			foreach(global::net.velmevel.proto.AllianceMember oneof_nestedHeader in oneof_nestedMessage)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, dest);
				// StartSubItem and EndSubItem bracket the nested write so the element's length
				// prefix can be recorded. They must stay paired around the recursive call.
				ProtoBuf.SubItemToken oneof_nestedHeader_ = ProtoBuf.ProtoWriter.StartSubItem(oneof_nestedHeader, dest);
				// Overload resolution on AllianceMember picks the matching Write, not this method.
				Write(oneof_nestedHeader, dest);
				ProtoBuf.ProtoWriter.EndSubItem(oneof_nestedHeader_, dest);
			}
		}
        // Extension data kept by Read is appended after all known fields, so unknown fields
        // survive a read and write round trip.
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Decodes an AllianceDetail using the same lazy-creation and extension-data pattern as
    /// AllianceBrief, with this message's own field numbering.
    /// </summary>
    private static global::net.velmevel.proto.AllianceDetail Read(global::net.velmevel.proto.AllianceDetail instance, global::ProtoBuf.ProtoReader source)
    {
        global::net.velmevel.proto.AllianceType tmp = default(global::net.velmevel.proto.AllianceType);
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                    case 1:
                    {
                        if(instance == null) {
                        instance = new global::net.velmevel.proto.AllianceDetail();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        long index = source.ReadInt64();
                        instance.allianceId = index;
                    }
                    continue;
                    case 2:
                    {
                        if(instance == null) {
                        instance = new global::net.velmevel.proto.AllianceDetail();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        int index = source.ReadInt32();
                        instance.logo = index;
                    }
                    continue;
                    case 3:
                    {
                        if(instance == null) {
                        instance = new global::net.velmevel.proto.AllianceDetail();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        string index = source.ReadString();
                        if((object)index != null)
                        {
                            instance.country = index;
                        }
                    }
                    continue;
                    case 4:
                    {
                        if(instance == null) {
                        instance = new global::net.velmevel.proto.AllianceDetail();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        string index = source.ReadString();
                        if((object)index != null)
                        {
                            instance.name = index;
                        }
                    }
                    continue;
                    case 5:
                    {
                        if(instance == null) {
                        instance = new global::net.velmevel.proto.AllianceDetail();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        int index = source.ReadInt32();
                        instance.alliancePoint = index;
                    }
                    continue;
                    case 6:
                    {
                        if(instance == null) {
                        instance = new global::net.velmevel.proto.AllianceDetail();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // Field 6 carries AllianceType in this message. The same 0, 1, 2 mapping
                        // applies, and other numbers throw.
                        int index = source.ReadInt32();
                        switch(index)
                        {
                            case 0: tmp = global::net.velmevel.proto.AllianceType.AT_OPEN; break;
                            case 1: tmp = global::net.velmevel.proto.AllianceType.AT_CLOSE; break;
                            case 2: tmp = global::net.velmevel.proto.AllianceType.AT_APPLICATION; break;
                            default: source.ThrowEnumException(typeof(global::net.velmevel.proto.AllianceType), index); break;
                        }
                        instance.type = tmp;
                    }
                    continue;
                    case 7:
                    {
                        if(instance == null) {
                        instance = new global::net.velmevel.proto.AllianceDetail();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        int index = source.ReadInt32();
                        instance.levelReq = index;
                    }
                    continue;
                    case 8:
                    {
                        if(instance == null) {
                        instance = new global::net.velmevel.proto.AllianceDetail();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        int index = source.ReadInt32();
                        instance.ratingReq = index;
                    }
                    continue;
                    case 9:
                    {
                        if(instance == null) {
                        instance = new global::net.velmevel.proto.AllianceDetail();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        string index = source.ReadString();
                        if((object)index != null)
                        {
                            instance.declaration = index;
                        }
                    }
                    continue;
                    case 10:
                    {
                        if(instance == null) {
                        instance = new global::net.velmevel.proto.AllianceDetail();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        string index = source.ReadString();
                        if((object)index != null)
                        {
                            // notice is field 10 here. Read and Write agree on fields 9 and 10 for
                            // declaration and notice.
                            instance.notice = index;
                        }
                    }
                    continue;
                    case 11:
                    {
                        if(instance == null) {
                        instance = new global::net.velmevel.proto.AllianceDetail();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // Repeated field 11 is handled in one case. The do/while reads consecutive
                        // field-11 entries without going back through the outer switch.
                        List<global::net.velmevel.proto.AllianceMember> oneof_nestedMessage = instance.members;
                        if(oneof_nestedMessage == null)
                        {
							oneof_nestedMessage = new List<global::net.velmevel.proto.AllianceMember>();
						}
						// Saves the current field number so TryReadFieldHeader can check whether
						// the next header repeats it.
						int oneof_nestedHeader = source.FieldNumber;
						do {
							// Opens the length-limited scope of one element. The nested Read then
							// sees its own end as a 0 header.
							ProtoBuf.SubItemToken oneof_nestedToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
							// Passing null makes the AllianceMember overload start each element
							// from nothing, so elements are never merged into one another.
							global::net.velmevel.proto.AllianceMember oneof_nestedData = Read((global::net.velmevel.proto.AllianceMember)null, source);
							// Closes the element's scope so the outer reader resumes right after
							// it.
							global::ProtoBuf.ProtoReader.EndSubItem(oneof_nestedToken, source);
							// TryReadFieldHeader consumes the next header only when it is also
							// field 11. Otherwise it leaves the header for the outer loop, so
							// interleaved fields still reach their own cases.
							oneof_nestedMessage.Add(oneof_nestedData);
						} while(source.TryReadFieldHeader(oneof_nestedHeader));
                    }
                    continue;

            }

            // Unknown field numbers in AllianceDetail are kept as extension data, matching the
            // AppendExtensionData call in its Write.
            if(instance == null) {
            instance = new global::net.velmevel.proto.AllianceDetail();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            source.AppendExtensionData(instance);
        }
        // An empty AllianceDetail message still yields a new, registered instance.
        if(instance == null)
        {
            instance = new global::net.velmevel.proto.AllianceDetail();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Writes the enum as field 1, a varint. AE_CREATE to AE_DISBAND map to 0 to 3 in declaration
    /// order, and any other value throws.
    /// </summary>
    private static  void Write(global::net.velmevel.proto.AllianceEvent value, global::ProtoBuf.ProtoWriter dest)
    {
        ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        switch (value)
        {
            case global::net.velmevel.proto.AllianceEvent.AE_CREATE: ProtoBuf.ProtoWriter.WriteInt32(0, dest); break;
            case global::net.velmevel.proto.AllianceEvent.AE_JOIN: ProtoBuf.ProtoWriter.WriteInt32(1, dest); break;
            case global::net.velmevel.proto.AllianceEvent.AE_KICK: ProtoBuf.ProtoWriter.WriteInt32(2, dest); break;
            case global::net.velmevel.proto.AllianceEvent.AE_DISBAND: ProtoBuf.ProtoWriter.WriteInt32(3, dest); break;
            default: ProtoWriter.ThrowEnumException(dest, value); break;
        }
    }

    /// <summary>
    /// The inverse of the AllianceEvent Write: for example, wire 2 becomes AE_KICK. It reads only
    /// the value, with no header.
    /// </summary>
    private static global::net.velmevel.proto.AllianceEvent Read(global::net.velmevel.proto.AllianceEvent value, ProtoBuf.ProtoReader source)
    {
        int num = source.ReadInt32();
        switch (num)
        {
            case 0: value = global::net.velmevel.proto.AllianceEvent.AE_CREATE; break;
            case 1: value = global::net.velmevel.proto.AllianceEvent.AE_JOIN; break;
            case 2: value = global::net.velmevel.proto.AllianceEvent.AE_KICK; break;
            case 3: value = global::net.velmevel.proto.AllianceEvent.AE_DISBAND; break;
            default: source.ThrowEnumException(typeof(global::net.velmevel.proto.AllianceEvent), num); break;
        }
        return value;
    }

    /// <summary>
    /// Serialises an AllianceGuardian. index, time and totalEarned are always written, and heroId
    /// is written only when it is not null.
    /// </summary>
    private static  void Write(global::net.velmevel.proto.AllianceGuardian instance, global::ProtoBuf.ProtoWriter dest)
    {
        if(instance.GetType() != typeof(global::net.velmevel.proto.AllianceGuardian))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.AllianceGuardian), instance.GetType());
        }
        int var_index = instance.index;
        ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(var_index, dest);
        string var_heroId = instance.heroId;
        if(var_heroId != null)
        {
            ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(var_heroId, dest);
        }
        // time is a 64-bit varint. Unlike AllianceGuardianInfo, this message has no presence flag
        // for it, so 0 is always sent.
        long var_time = instance.time;
        ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(var_time, dest);
        int var_totalEarned = instance.totalEarned;
        ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(var_totalEarned, dest);
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Decodes an AllianceGuardian. Fields 1 to 4 are index, heroId, time and totalEarned, in that
    /// order.
    /// </summary>
    private static global::net.velmevel.proto.AllianceGuardian Read(global::net.velmevel.proto.AllianceGuardian instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                    case 1:
                    {
                        if(instance == null) {
                        instance = new global::net.velmevel.proto.AllianceGuardian();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        int index = source.ReadInt32();
                        instance.index = index;
                    }
                    continue;
                    case 2:
                    {
                        if(instance == null) {
                        instance = new global::net.velmevel.proto.AllianceGuardian();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        string index = source.ReadString();
                        // heroId keeps its previous value when the reader returns null.
                        if((object)index != null)
                        {
                            instance.heroId = index;
                        }
                    }
                    continue;
                    case 3:
                    {
                        if(instance == null) {
                        instance = new global::net.velmevel.proto.AllianceGuardian();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        long index = source.ReadInt64();
                        instance.time = index;
                    }
                    continue;
                    case 4:
                    {
                        if(instance == null) {
                        instance = new global::net.velmevel.proto.AllianceGuardian();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        int index = source.ReadInt32();
                        instance.totalEarned = index;
                    }
                    continue;

            }

            // Unrecognised field numbers go to extension data, as in the other Read overloads.
            if(instance == null) {
            instance = new global::net.velmevel.proto.AllianceGuardian();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            source.AppendExtensionData(instance);
        }
        // An empty message still returns a new AllianceGuardian.
        if(instance == null)
        {
            instance = new global::net.velmevel.proto.AllianceGuardian();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Serialises an AllianceGuardianHireHistory: an optional userId string and then each hire
    /// record.
    /// </summary>
    private static  void Write(global::net.velmevel.proto.AllianceGuardianHireHistory instance, global::ProtoBuf.ProtoWriter dest)
    {
        if(instance.GetType() != typeof(global::net.velmevel.proto.AllianceGuardianHireHistory))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.AllianceGuardianHireHistory), instance.GetType());
        }
        string var_userId = instance.userId;
        if(var_userId != null)
        {
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(var_userId, dest);
        }
        // Each record is written as its own length-prefixed field-2 entry, with tag byte (2 << 3)
        // | 2 = 0x12. A null or empty list emits no bytes.
        var oneof_nestedMessage = instance.records;
        if(oneof_nestedMessage != null)
        {
			foreach(global::net.velmevel.proto.AllianceGuardianHireRecord oneof_nestedHeader in oneof_nestedMessage)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
				ProtoBuf.SubItemToken oneof_nestedHeader_ = ProtoBuf.ProtoWriter.StartSubItem(oneof_nestedHeader, dest);
				// Resolves to the AllianceGuardianHireRecord overload below.
				Write(oneof_nestedHeader, dest);
				ProtoBuf.ProtoWriter.EndSubItem(oneof_nestedHeader_, dest);
			}
		}
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Decodes an AllianceGuardianHireHistory. Field 1 is the userId string and field 2 is the
    /// repeated record list.
    /// </summary>
    private static global::net.velmevel.proto.AllianceGuardianHireHistory Read(global::net.velmevel.proto.AllianceGuardianHireHistory instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                    case 1:
                    {
                        if(instance == null) {
                        instance = new global::net.velmevel.proto.AllianceGuardianHireHistory();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        string index = source.ReadString();
                        if((object)index != null)
                        {
                            instance.userId = index;
                        }
                    }
                    continue;
                    case 2:
                    {
                        if(instance == null) {
                        instance = new global::net.velmevel.proto.AllianceGuardianHireHistory();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // Works like the members loop in AllianceDetail: consecutive field-2
                        // headers are consumed inside one do/while.
                        List<global::net.velmevel.proto.AllianceGuardianHireRecord> oneof_nestedMessage = instance.records;
                        if(oneof_nestedMessage == null)
                        {
							oneof_nestedMessage = new List<global::net.velmevel.proto.AllianceGuardianHireRecord>();
						}
						int oneof_nestedHeader = source.FieldNumber;
						do {
							ProtoBuf.SubItemToken oneof_nestedToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
							// Each record starts from null, so the overload below allocates a
							// fresh AllianceGuardianHireRecord for every entry.
							global::net.velmevel.proto.AllianceGuardianHireRecord oneof_nestedData = Read((global::net.velmevel.proto.AllianceGuardianHireRecord)null, source);
							global::ProtoBuf.ProtoReader.EndSubItem(oneof_nestedToken, source);
							oneof_nestedMessage.Add(oneof_nestedData);
						} while(source.TryReadFieldHeader(oneof_nestedHeader));
                    }
                    continue;

            }

            // Any field other than 1 or 2 is kept as extension data.
            if(instance == null) {
            instance = new global::net.velmevel.proto.AllianceGuardianHireHistory();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            source.AppendExtensionData(instance);
        }
        if(instance == null)
        {
            instance = new global::net.velmevel.proto.AllianceGuardianHireHistory();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Serialises one AllianceGuardianHireRecord: userId if it is not null, then index and time,
    /// which are always written. Extension data comes last.
    /// </summary>
    private static  void Write(global::net.velmevel.proto.AllianceGuardianHireRecord instance, global::ProtoBuf.ProtoWriter dest)
    {
        if(instance.GetType() != typeof(global::net.velmevel.proto.AllianceGuardianHireRecord))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.AllianceGuardianHireRecord), instance.GetType());
        }
        string var_userId = instance.userId;
        if(var_userId != null)
        {
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(var_userId, dest);
        }
        int var_index = instance.index;
        ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(var_index, dest);
        long var_time = instance.time;
        ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(var_time, dest);
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Decodes one AllianceGuardianHireRecord. It is called from the history Read with a null
    /// instance, so the instance is always created here.
    /// </summary>
    private static global::net.velmevel.proto.AllianceGuardianHireRecord Read(global::net.velmevel.proto.AllianceGuardianHireRecord instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                    case 1:
                    {
                        if(instance == null) {
                        instance = new global::net.velmevel.proto.AllianceGuardianHireRecord();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        string index = source.ReadString();
                        if((object)index != null)
                        {
                            instance.userId = index;
                        }
                    }
                    continue;
                    case 2:
                    {
                        if(instance == null) {
                        instance = new global::net.velmevel.proto.AllianceGuardianHireRecord();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        int index = source.ReadInt32();
                        instance.index = index;
                    }
                    continue;
                    case 3:
                    {
                        if(instance == null) {
                        instance = new global::net.velmevel.proto.AllianceGuardianHireRecord();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // time is read as int64, matching WriteInt64 on the write side.
                        long index = source.ReadInt64();
                        instance.time = index;
                    }
                    continue;

            }

            // Unknown fields inside a record stay with that record, not with the enclosing
            // history.
            if(instance == null) {
            instance = new global::net.velmevel.proto.AllianceGuardianHireRecord();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            source.AppendExtensionData(instance);
        }
        // A zero-length record entry still produces a new instance, which the history loop adds to
        // its list.
        if(instance == null)
        {
            instance = new global::net.velmevel.proto.AllianceGuardianHireRecord();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Serialises an AllianceGuardianInfo. The nested hero is written only when it is not null.
    /// time and totalEarned are written only when their Specified flags are set.
    /// </summary>
    private static  void Write(global::net.velmevel.proto.AllianceGuardianInfo instance, global::ProtoBuf.ProtoWriter dest)
    {
        if(instance.GetType() != typeof(global::net.velmevel.proto.AllianceGuardianInfo))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.AllianceGuardianInfo), instance.GetType());
        }
        global::net.velmevel.proto.HeroInfo var_hero = instance.hero;
        if(var_hero != null)
        {
            // The hero is written as a length-prefixed field 1, with tag 0x0A, using the HeroInfo
            // Write overload between the sub-item calls.
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken var_hero_ = ProtoBuf.ProtoWriter.StartSubItem(var_hero, dest);
            Write(var_hero, dest);
            ProtoBuf.ProtoWriter.EndSubItem(var_hero_, dest);
        }
        // Presence depends on the flag, not on the value. With timeSpecified true, a time of 0 is
        // still sent; with it false, even a nonzero time is left out.
        if(instance.timeSpecified)
        {
            long var_time = instance.time;
            ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(var_time, dest);
        }
        // totalEarned follows the same rule: only totalEarnedSpecified decides whether field 3
        // appears.
        if(instance.totalEarnedSpecified)
        {
            int var_totalEarned = instance.totalEarned;
            ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(var_totalEarned, dest);
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Decodes an AllianceGuardianInfo, setting the Specified flags for every optional scalar it
    /// sees.
    /// </summary>
    private static global::net.velmevel.proto.AllianceGuardianInfo Read(global::net.velmevel.proto.AllianceGuardianInfo instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                    case 1:
                    {
                        if(instance == null) {
                        instance = new global::net.velmevel.proto.AllianceGuardianInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // The current hero is handed to the HeroInfo Read overload as its instance
                        // argument. This lets a repeated field 1 build on what is already there.
                        global::net.velmevel.proto.HeroInfo oneof_nestedMessage = instance.hero;
                        ProtoBuf.SubItemToken oneof_nestedToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::net.velmevel.proto.HeroInfo oneof_nestedData = Read(oneof_nestedMessage, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(oneof_nestedToken, source);
                        // instance.hero is replaced only by a non-null result, so an existing hero
                        // is never cleared by this field.
                        if((object)oneof_nestedData != null)
                        {
                            instance.hero = oneof_nestedData;
                        }
                    }
                    continue;
                    case 2:
                    {
                        if(instance == null) {
                        instance = new global::net.velmevel.proto.AllianceGuardianInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        long index = source.ReadInt64();
                        instance.time = index;
                        // Setting timeSpecified here means a later Write re-emits field 2, so the
                        // presence of the field survives a round trip.
                        instance.timeSpecified = true;
                    }
                    continue;
                    case 3:
                    {
                        if(instance == null) {
                        instance = new global::net.velmevel.proto.AllianceGuardianInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        int index = source.ReadInt32();
                        instance.totalEarned = index;
                        // The same applies to totalEarned: reading field 3 marks it specified, so
                        // Write includes it again.
                        instance.totalEarnedSpecified = true;
                    }
                    continue;

            }

            // Field numbers other than 1 to 3 are kept as extension data and re-emitted by the
            // Write above.
            if(instance == null) {
            instance = new global::net.velmevel.proto.AllianceGuardianInfo();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            source.AppendExtensionData(instance);
        }
        // An empty message returns a new instance with both Specified flags left unset, so writing
        // it emits only extension data.
        if(instance == null)
        {
            instance = new global::net.velmevel.proto.AllianceGuardianInfo();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
}
