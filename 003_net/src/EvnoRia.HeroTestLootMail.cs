/*
 * Converts a set of hero, loot and mail message and enum types to and from protobuf wire format
 * through protobuf-net's ProtoReader and ProtoWriter, with static Write and Read overloads chosen
 * by parameter type. Message writers emit each present field as a header plus payload in ascending
 * field-number order, wrap nested messages in sub-items, and finish by re-emitting any retained
 * unknown fields. Message readers loop over field headers until the reader reports none left,
 * create the target lazily on the first field, dispatch on the field number, and keep unrecognised
 * fields as extension data. Nested lists call back into the overloads for their element types:
 * HeroTest into HeroPropertyTest, Mail into GameThingInfo, and Mailbox into Mail. Enum overloads
 * pass only a fixed set of integer values and throw on anything else.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Serializers;

public sealed partial class EvnoRia : ProtoBuf.Meta.TypeModel {
        /// <summary>
        /// Builds a HeroPropertyTest from the current message or sub-item, filling the passed
        /// instance if one is given and otherwise creating one, and returns it even when the input
        /// holds no fields.
        /// </summary>
        private static net.velmevel.proto.HeroPropertyTest Read(net.velmevel.proto.HeroPropertyTest value, ProtoBuf.ProtoReader source) {
            int num;
            // ReadFieldHeader returns the next field number, or 0 at the end of the message or
            // sub-item, which ends the loop; fields may arrive in any order and repeats simply
            // overwrite earlier values.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            // The instance is created only once a field is actually seen, so every
                            // case repeats this guard, and the block after the loop covers input
                            // with no fields at all.
                            if (value == null)
                            {
                                value = new net.velmevel.proto.HeroPropertyTest();
                                // Registers the new object with the reader straight after
                                // construction, before any of its fields are read.
                                ProtoBuf.ProtoReader.NoteObject(value, source);
                            }
                            string name = source.ReadString();
                            // A null string leaves the name as it was, so a name already on a
                            // caller-supplied instance survives.
                            if (name == null)
                            {
                                    break;
                            }
                            
                                value.@name = name;
                                break;
                        }
                    case 2:
                        {
                            if (value == null)
                            {
                                value = new net.velmevel.proto.HeroPropertyTest();
                                ProtoBuf.ProtoReader.NoteObject(value, source);
                            }
                            // The float and its Specified flag are set together, which lets a
                            // present 0.0 be told apart from an absent field.
                            float fvalue = source.ReadSingle();
                            value.@fvalue = fvalue;
                            value.@fvalueSpecified = true;
                            break;
                        }
                    case 3:
                        {
                            if (value == null)
                            {
                                value = new net.velmevel.proto.HeroPropertyTest();
                                ProtoBuf.ProtoReader.NoteObject(value, source);
                            }
                            // As with fvalue, ivalueSpecified marks that field 3 was present on
                            // the wire, even if its value is 0.
                            int ivalue = source.ReadInt32();
                            value.@ivalue = ivalue;
                            value.@ivalueSpecified = true;
                            break;
                        }
                    default:
                        {
                            if (value == null)
                            {
                                value = new net.velmevel.proto.HeroPropertyTest();
                                ProtoBuf.ProtoReader.NoteObject(value, source);
                            }
                            // Any field number other than 1 to 3 is copied into the object's
                            // extension data instead of being skipped, so the Write side can emit
                            // it again and round-trip unknown fields.
                            source.AppendExtensionData(value);
                            break;
                        }
                }
            
            }
            
            // Reached with value still null only when the input held no fields and no instance was
            // passed in; an empty message therefore still yields a fresh object and not null.
            if(value == null)
            {
                    value = new net.velmevel.proto.HeroPropertyTest();
                    ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            
            return value;
        }
        /// <summary>
        /// Writes a HeroState as a varint under field number 1, accepting only the wire values 0 to
        /// 3.
        /// </summary>
        private static void Write(net.velmevel.proto.HeroState value, ProtoBuf.ProtoWriter dest) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            // The cast to int checks the raw value, so a HeroState holding any number outside 0 to
            // 3, for example 7, reaches the default branch and no integer is written for it.
            switch ((int)value)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                    ProtoBuf.ProtoWriter.WriteInt32((int)value, dest);
                    break;
                default:
                    // Reports the out-of-range enum value through the writer instead of writing
                    // it.
                    ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
                    break;
            }
        }
        /// <summary>
        /// Reads a HeroState as a plain varint without reading a field header first; the incoming
        /// value parameter is not used and the result depends only on the number read.
        /// </summary>
        private static net.velmevel.proto.HeroState Read(net.velmevel.proto.HeroState value, ProtoBuf.ProtoReader source) {
            int number = source.ReadInt32();
            switch (number)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                    return (net.velmevel.proto.HeroState)number;
            }
            
            // A number outside 0 to 3 goes to ThrowEnumException; C# needs a value on every path,
            // so default(HeroState), which is 0, follows the call.
            source.ThrowEnumException(typeof(net.velmevel.proto.HeroState), number);
            return default(net.velmevel.proto.HeroState);
        }
        /// <summary>
        /// Serializes a HeroTest as field 1 for the hero id and one field 2 entry per property,
        /// then appends retained unknown fields.
        /// </summary>
        private static void Write(net.velmevel.proto.HeroTest value, ProtoBuf.ProtoWriter dest) {
            // Only the exact HeroTest type is accepted; an instance of a derived class is
            // rejected, because its extra members would have no field numbers here.
            if (value.GetType() != typeof(net.velmevel.proto.HeroTest))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.HeroTest), value.GetType());
            }
            
            string heroId = value.@heroId;
            // A null heroId is left out entirely and not written as an empty string, so the reader
            // leaves heroId unset.
            if (heroId != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(heroId, dest);
            }
            
            List<net.velmevel.proto.HeroPropertyTest> properties = value.@property;
            if (properties != null)
            {
                // Each list element becomes its own length-delimited field 2, so a list of three
                // properties produces three separate field 2 entries in list order, and a null
                // list writes none.
                foreach (net.velmevel.proto.HeroPropertyTest item in properties)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                    // StartSubItem opens a length-prefixed nested block that EndSubItem closes
                    // with the token; the nested Write call must sit between the two so the
                    // element's bytes land inside that block.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                    Write(item, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
            
            // Extension data collected when the object was read goes out after all known fields,
            // so unrecognised fields are preserved when the object is written again.
            ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
        }
        /// <summary>
        /// Builds a HeroTest from the reader, taking the hero id from field 1 and property messages
        /// from repeated field 2, and keeps any other field as extension data.
        /// </summary>
        private static net.velmevel.proto.HeroTest Read(net.velmevel.proto.HeroTest value, ProtoBuf.ProtoReader source) {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            if (value == null)
                            {
                                value = new net.velmevel.proto.HeroTest();
                                ProtoBuf.ProtoReader.NoteObject(value, source);
                            }
                            string heroId = source.ReadString();
                            // A null heroId leaves any existing value on a caller-supplied
                            // instance in place.
                            if (heroId != null)
                            {
                                value.@heroId = heroId;
                            }
                            break;
                        }
                    case 2:
                        {
                            if (value == null)
                            {
                                value = new net.velmevel.proto.HeroTest();
                                ProtoBuf.ProtoReader.NoteObject(value, source);
                            }
                            List<net.velmevel.proto.HeroPropertyTest> properties = value.@property;
                            if (properties == null)
                            {
                                properties = new List<net.velmevel.proto.HeroPropertyTest>();
                            }
                            // The current field number is saved so that TryReadFieldHeader can
                            // keep consuming later headers with the same number, reading a run of
                            // consecutive field 2 entries in one pass.
                            int field = source.FieldNumber;
                            do
                            {
                                // Each element is a length-delimited sub-item; StartSubItem limits
                                // the nested Read to that element's bytes, and EndSubItem checks
                                // that exactly those bytes were consumed before the next header is
                                // read.
                                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                                // Passing null makes the HeroPropertyTest reader create a new
                                // element for each entry, so elements never share an instance.
                                net.velmevel.proto.HeroPropertyTest item = Read((net.velmevel.proto.HeroPropertyTest)null, source);
                                ProtoBuf.ProtoReader.EndSubItem(token, source);
                                properties.Add(item);
                            } while (source.TryReadFieldHeader(field));
                            break;
                        }
                    default:
                        {
                            if (value == null)
                            {
                                value = new net.velmevel.proto.HeroTest();
                                ProtoBuf.ProtoReader.NoteObject(value, source);
                            }
                            source.AppendExtensionData(value);
                            break;
                        }
                }
            }
            
            if (value == null)
            {
                value = new net.velmevel.proto.HeroTest();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            
            return value;
        }
        /// <summary>
        /// Serializes an IdNameMapping: user id and user name as fields 1 and 2, level as field 3,
        /// an optional alliance name as field 4, then retained unknown fields.
        /// </summary>
        private static void Write(net.velmevel.proto.IdNameMapping value, ProtoBuf.ProtoWriter dest) {
            if (value.GetType() != typeof(net.velmevel.proto.IdNameMapping))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.IdNameMapping), value.GetType());
            }
            
            string userId = value.@userId;
            // Null strings are skipped, so a mapping with only a level set writes just field 3.
            if (userId != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(userId, dest);
            }
            
            string userName = value.@userName;
            if (userName != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(userName, dest);
            }
            
            // Level is written on every call, including when it is 0, because nothing guards it.
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(value.@level, dest);
            // The alliance name needs both allianceNameSpecified set and a non-null string; if
            // either is missing, field 4 is omitted.
            if (value.allianceNameSpecified)
            {
                string allianceName = value.@allianceName;
                if (allianceName != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(allianceName, dest);
                }
            }
            
            ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
        }
        /// <summary>
        /// Builds an IdNameMapping from fields 1 to 4 and keeps unknown fields as extension data.
        /// </summary>
        private static net.velmevel.proto.IdNameMapping Read(net.velmevel.proto.IdNameMapping value, ProtoBuf.ProtoReader source) {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            if (value == null)
                            {
                                value = new net.velmevel.proto.IdNameMapping();
                                ProtoBuf.ProtoReader.NoteObject(value, source);
                            }
                            string userId = source.ReadString();
                            // A null user id leaves any value already on the instance unchanged.
                            if (userId == null)
                            {
                                    break;
                            }
                            
                                value.@userId = userId;
                                break;
                        }
                    case 2:
                        {
                            if (value == null)
                            {
                                value = new net.velmevel.proto.IdNameMapping();
                                ProtoBuf.ProtoReader.NoteObject(value, source);
                            }
                            string userName = source.ReadString();
                            if (userName == null)
                            {
                                    break;
                            }
                            
                                value.@userName = userName;
                                break;
                        }
                    case 3:
                        {
                            if (value == null)
                            {
                                value = new net.velmevel.proto.IdNameMapping();
                                ProtoBuf.ProtoReader.NoteObject(value, source);
                            }
                            // The level is read as a 32-bit varint and overwrites any earlier
                            // level; a repeated field 3 keeps only its last value.
                            int level = source.ReadInt32();
                            value.@level = level;
                            break;
                        }
                    case 4:
                        {
                            if (value == null)
                            {
                                value = new net.velmevel.proto.IdNameMapping();
                                ProtoBuf.ProtoReader.NoteObject(value, source);
                            }
                            string allianceName = source.ReadString();
                            // Only a non-null string replaces the alliance name.
                            if (allianceName != null)
                            {
                                    value.@allianceName = allianceName;
                            }
                            
                            // The Specified flag is set whenever field 4 appears, even if the
                            // string read was null, so the writer will later look at allianceName
                            // again.
                            value.@allianceNameSpecified = true;
                            break;
                        }
                    default:
                        {
                            if (value == null)
                            {
                                value = new net.velmevel.proto.IdNameMapping();
                                ProtoBuf.ProtoReader.NoteObject(value, source);
                            }
                            source.AppendExtensionData(value);
                            break;
                        }
                }
            
            }
            
            if(value == null)
            {
                    value = new net.velmevel.proto.IdNameMapping();
                    ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            
            return value;
        }
        /// <summary>
        /// Serializes a KeyLootRecord: id as field 1, then each long in the record list as its own
        /// varint field 2, then retained unknown fields.
        /// </summary>
        private static void Write(net.velmevel.proto.KeyLootRecord value, ProtoBuf.ProtoWriter dest) {
            if (value.GetType() != typeof(net.velmevel.proto.KeyLootRecord))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.KeyLootRecord), value.GetType());
            }
            
            string id = value.@id;
            if (id != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(id, dest);
            }
            
            List<long> records = value.@record;
            if (records != null)
            {
                // Entries are written one field 2 header per value, not packed, so a list of 100,
                // 200 writes two headers, each followed by one varint.
                foreach (long entry in records)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
                    ProtoBuf.ProtoWriter.WriteInt64(entry, dest);
                }
            }
            
            ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
        }
        /// <summary>
        /// Builds a KeyLootRecord from the reader, taking the id from field 1 and accepting field 2
        /// values either one per header or packed into a single length-delimited block.
        /// </summary>
        private static net.velmevel.proto.KeyLootRecord Read(net.velmevel.proto.KeyLootRecord value, ProtoBuf.ProtoReader source) {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            if (value == null)
                            {
                                value = new net.velmevel.proto.KeyLootRecord();
                                ProtoBuf.ProtoReader.NoteObject(value, source);
                            }
                            string id = source.ReadString();
                            // A null id leaves any existing id on the instance unchanged.
                            if (id == null)
                            {
                                    break;
                            }
                            
                                value.@id = id;
                                break;
                        }
                    case 2:
                        {
                            if (value == null)
                            {
                                value = new net.velmevel.proto.KeyLootRecord();
                                ProtoBuf.ProtoReader.NoteObject(value, source);
                            }
                            List<long> records = value.@record;
                            if (records == null)
                            {
                                    records = new List<long>();
                            }
                            
                            // Any wire type other than String is read as individual varints;
                            // consecutive field 2 headers are consumed in this one pass, the same
                            // way the repeated message fields are read.
                            if (source.WireType != ProtoBuf.WireType.String)
                            {
                                int field = source.FieldNumber;
                                do
                                {
                                    records.Add(source.ReadInt64());
                                } while (source.TryReadFieldHeader(field));
                            }
                            else
                            {
                                // A String wire type marks the packed form: one length-prefixed
                                // block holding back-to-back varints, read inside a sub-item so
                                // the reader knows where the block ends.
                                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                                // HasSubValue returns true while bytes remain in the packed block,
                                // so a block holding three varints adds three longs and then stops
                                // at its boundary.
                                while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                                {
                                    records.Add(source.ReadInt64());
                                }
                                ProtoBuf.ProtoReader.EndSubItem(token, source);
                            }
                            break;
                        }
                    default:
                        {
                            if (value == null)
                            {
                                value = new net.velmevel.proto.KeyLootRecord();
                                ProtoBuf.ProtoReader.NoteObject(value, source);
                            }
                            // Fields other than 1 and 2 are kept as extension data for later
                            // writing.
                            source.AppendExtensionData(value);
                            break;
                        }
                }
            
            }
            
            // With no fields in the input and no instance passed in, a new empty KeyLootRecord is
            // returned instead of null.
            if(value == null)
            {
                    value = new net.velmevel.proto.KeyLootRecord();
                    ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            
            return value;
        }
        /// <summary>
        /// Writes a LeagueType as a varint under field number 1, accepting only the wire values 0
        /// to 6.
        /// </summary>
        private static void Write(net.velmevel.proto.LeagueType value, ProtoBuf.ProtoWriter dest) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            switch ((int)value)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                    ProtoBuf.ProtoWriter.WriteInt32((int)value, dest);
                    break;
                default:
                    // Any other value, such as 7 or -1, is reported through ThrowEnumException and
                    // nothing is written for it.
                    ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
                    break;
            }
        }
        /// <summary>
        /// Reads a LeagueType as a bare varint and returns it cast to the enum when it lies between
        /// 0 and 6; the value parameter is not used.
        /// </summary>
        private static net.velmevel.proto.LeagueType Read(net.velmevel.proto.LeagueType value, ProtoBuf.ProtoReader source) {
            int number = source.ReadInt32();
            switch (number)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                    return (net.velmevel.proto.LeagueType)number;
            }
            
            // A number outside 0 to 6 is passed to ThrowEnumException; default(LeagueType), which
            // is 0, is returned after the call so every path yields a value.
            source.ThrowEnumException(typeof(net.velmevel.proto.LeagueType), number);
            return default(net.velmevel.proto.LeagueType);
        }
        /// <summary>
        /// Writes a Limitations value under field 1 only if its integer form is one of the ten
        /// listed numbers; any other integer goes to ThrowEnumException.
        /// </summary>
        private static void Write(net.velmevel.proto.Limitations value, ProtoBuf.ProtoWriter dest) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            switch ((int)value)
            {
                case 1:
                case 10:
                case 50:
                case 16:
                case 5:
                case 10000000:
                case 9999:
                case 256:
                case 6:
                case 64:
                    ProtoBuf.ProtoWriter.WriteInt32((int)value, dest);
                    break;
                default:
                    ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
                    break;
            }
        }
        /// <summary>
        /// Reads a Limitations varint against the listed numbers and returns the enum for each
        /// accepted one; anything else goes to ThrowEnumException.
        /// </summary>
        private static net.velmevel.proto.Limitations Read(net.velmevel.proto.Limitations value, ProtoBuf.ProtoReader source) {
            int number = source.ReadInt32();
            switch (number)
            {
                case 1:
                case 10:
                case 50:
                case 16:
                case 5:
                case 10000000:
                case 9999:
                case 256:
                    return (net.velmevel.proto.Limitations)number;
                // The wire value 6 is not returned as itself: it is mapped to 5, so reading 6
                // yields the same Limitations value as reading 5.
                case 6:
                    return (net.velmevel.proto.Limitations)5;
                // Wire values 64 and 65 both map to 64, so 65 is accepted on read although the
                // writer never emits it.
                case 64:
                case 65:
                    return (net.velmevel.proto.Limitations)64;
            }
            
            source.ThrowEnumException(typeof(net.velmevel.proto.Limitations), number);
            return default(net.velmevel.proto.Limitations);
        }
        /// <summary>
        /// Writes a LootType under field 1; only 0 and 1 are written, and any other value goes to
        /// ThrowEnumException.
        /// </summary>
        private static void Write(net.velmevel.proto.LootType value, ProtoBuf.ProtoWriter dest) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            switch ((int)value)
            {
                case 0:
                case 1:
                    ProtoBuf.ProtoWriter.WriteInt32((int)value, dest);
                    break;
                default:
                    ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
                    break;
            }
        }
        /// <summary>
        /// Reads a LootType varint and returns it for 0 or 1, otherwise passes it to
        /// ThrowEnumException and returns default(LootType), which is 0.
        /// </summary>
        private static net.velmevel.proto.LootType Read(net.velmevel.proto.LootType value, ProtoBuf.ProtoReader source) {
            int number = source.ReadInt32();
            switch (number)
            {
                case 0:
                case 1:
                    return (net.velmevel.proto.LootType)number;
            }
            
            source.ThrowEnumException(typeof(net.velmevel.proto.LootType), number);
            return default(net.velmevel.proto.LootType);
        }
        /// <summary>
        /// Serializes a Mail as fields 1 to 10 in order, with optional parts gated by their
        /// Specified flags or null checks, attachments as repeated nested messages, then retained
        /// unknown fields.
        /// </summary>
        private static void Write(net.velmevel.proto.Mail value, ProtoBuf.ProtoWriter dest) {
            // As in the other message writers, a subclass instance is rejected so only exact Mail
            // objects are written.
            if (value.GetType() != typeof(net.velmevel.proto.Mail))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.Mail), value.GetType());
            }
            
            // mailId is written on every call, including when it is 0, because nothing guards it.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(value.@mailId, dest);
            string senderId = value.@senderId;
            if (senderId != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(senderId, dest);
            }
            
            // The sender name needs both senderSpecified and a non-null string; senderId in field
            // 2 depends only on being non-null.
            if (value.senderSpecified)
            {
                string sender = value.@sender;
                if (sender != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(sender, dest);
                }
            }
            
            string icon = value.@icon;
            if (icon != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(icon, dest);
            }
            
            string title = value.@title;
            if (title != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(title, dest);
            }
            
            // sendTime is written on every call as a 64-bit varint, including 0, unlike
            // expireTime, which depends on its Specified flag.
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(value.@sendTime, dest);
            if (value.expireTimeSpecified)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt64(value.@expireTime, dest);
            }
            
            // readed is written as a boolean only when readedSpecified is set, so an unset flag
            // and a false value produce different output: no field versus field 8 with 0.
            if (value.readedSpecified)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteBoolean(value.@readed, dest);
            }
            
            // Text goes out only when textSpecified is set and the string is not null.
            if (value.textSpecified)
            {
                string text = value.@text;
                if (text != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(text, dest);
                }
            }
            
            List<net.velmevel.proto.GameThingInfo> attachments = value.@attachments;
            if (attachments != null)
            {
                // Each attachment becomes its own length-delimited field 10 entry with the nested
                // message framed by StartSubItem and EndSubItem, so two attachments give two field
                // 10 blocks in list order.
                foreach (net.velmevel.proto.GameThingInfo attachment in attachments)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(attachment, dest);
                    Write(attachment, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
            
            // Retained unknown fields follow the known ones, as in every message writer here.
            ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
        }
        /// <summary>
        /// Builds a Mail from fields 1 to 10, setting each Specified flag when its optional field
        /// appears, and keeps any other field as extension data.
        /// </summary>
        private static net.velmevel.proto.Mail Read(net.velmevel.proto.Mail value, ProtoBuf.ProtoReader source) {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            if (value == null)
                            {
                                value = new net.velmevel.proto.Mail();
                                ProtoBuf.ProtoReader.NoteObject(value, source);
                            }
                            // mailId is read as a 32-bit varint and overwrites any earlier value;
                            // a repeated field 1 keeps its last occurrence.
                            int mailId = source.ReadInt32();
                            value.@mailId = mailId;
                            break;
                        }
                    case 2:
                        {
                            if (value == null)
                            {
                                value = new net.velmevel.proto.Mail();
                                ProtoBuf.ProtoReader.NoteObject(value, source);
                            }
                            string senderId = source.ReadString();
                            if (senderId != null)
                            {
                                value.@senderId = senderId;
                            }
                            break;
                        }
                    case 3:
                        {
                            if (value == null)
                            {
                                value = new net.velmevel.proto.Mail();
                                ProtoBuf.ProtoReader.NoteObject(value, source);
                            }
                            string sender = source.ReadString();
                            if (sender != null)
                            {
                                value.@sender = sender;
                            }
                            // senderSpecified is set whenever field 3 appears, even if the string
                            // was null.
                            value.@senderSpecified = true;
                            break;
                        }
                    case 4:
                        {
                            if (value == null)
                            {
                                value = new net.velmevel.proto.Mail();
                                ProtoBuf.ProtoReader.NoteObject(value, source);
                            }
                            string icon = source.ReadString();
                            if (icon != null)
                            {
                                value.@icon = icon;
                            }
                            break;
                        }
                    case 5:
                        {
                            if (value == null)
                            {
                                value = new net.velmevel.proto.Mail();
                                ProtoBuf.ProtoReader.NoteObject(value, source);
                            }
                            string title = source.ReadString();
                            if (title != null)
                            {
                                value.@title = title;
                            }
                            break;
                        }
                    case 6:
                        {
                            if (value == null)
                            {
                                value = new net.velmevel.proto.Mail();
                                ProtoBuf.ProtoReader.NoteObject(value, source);
                            }
                            // sendTime is read as a 64-bit varint and has no Specified flag, so a
                            // Mail read without field 6 keeps whatever sendTime it already held.
                            long sendTime = source.ReadInt64();
                            value.@sendTime = sendTime;
                            break;
                        }
                    case 7:
                        {
                            if (value == null)
                            {
                                value = new net.velmevel.proto.Mail();
                                ProtoBuf.ProtoReader.NoteObject(value, source);
                            }
                            long expireTime = source.ReadInt64();
                            value.@expireTime = expireTime;
                            // expireTimeSpecified marks field 7 as present so that a present 0
                            // still counts as set and will be written again.
                            value.@expireTimeSpecified = true;
                            break;
                        }
                    case 8:
                        {
                            if (value == null)
                            {
                                value = new net.velmevel.proto.Mail();
                                ProtoBuf.ProtoReader.NoteObject(value, source);
                            }
                            bool readed = source.ReadBoolean();
                            value.@readed = readed;
                            // readedSpecified distinguishes a received false from a missing field
                            // 8, which the writer relies on.
                            value.@readedSpecified = true;
                            break;
                        }
                    case 9:
                        {
                            if (value == null)
                            {
                                value = new net.velmevel.proto.Mail();
                                ProtoBuf.ProtoReader.NoteObject(value, source);
                            }
                            string text = source.ReadString();
                            if (text != null)
                            {
                                value.@text = text;
                            }
                            // textSpecified is set as soon as field 9 is seen, independent of
                            // whether the string read was null.
                            value.@textSpecified = true;
                            break;
                        }
                    case 10:
                        {
                            if (value == null)
                            {
                                value = new net.velmevel.proto.Mail();
                                ProtoBuf.ProtoReader.NoteObject(value, source);
                            }
                            List<net.velmevel.proto.GameThingInfo> attachments = value.@attachments;
                            if (attachments == null)
                            {
                                attachments = new List<net.velmevel.proto.GameThingInfo>();
                            }
                            // Consecutive field 10 entries are read in one pass, each inside its
                            // own sub-item; TryReadFieldHeader stops the loop at the first header
                            // with a different number.
                            int field = source.FieldNumber;
                            do
                            {
                                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                                // A null instance is passed so the GameThingInfo reader creates a
                                // separate object for each attachment.
                                net.velmevel.proto.GameThingInfo attachment = Read((net.velmevel.proto.GameThingInfo)null, source);
                                ProtoBuf.ProtoReader.EndSubItem(token, source);
                                attachments.Add(attachment);
                            } while (source.TryReadFieldHeader(field));
                            break;
                        }
                    default:
                        {
                            if (value == null)
                            {
                                value = new net.velmevel.proto.Mail();
                                ProtoBuf.ProtoReader.NoteObject(value, source);
                            }
                            // Unknown field numbers in a mail are kept as extension data and not
                            // dropped.
                            source.AppendExtensionData(value);
                            break;
                        }
                }
            }
            
            // A mail with no fields still yields a new Mail instance, registered with the reader
            // like the lazily created ones.
            if (value == null)
            {
                value = new net.velmevel.proto.Mail();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            
            return value;
        }
        /// <summary>
        /// Serializes a Mailbox: the next available mail id as field 1, an optional unread count as
        /// field 2, each mail as a nested field 3 message, then retained unknown fields.
        /// </summary>
        private static void Write(net.velmevel.proto.Mailbox value, ProtoBuf.ProtoWriter dest) {
            if (value.GetType() != typeof(net.velmevel.proto.Mailbox))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.Mailbox), value.GetType());
            }
            
            // availableMailId is written on every call, including when it is 0.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(value.@availableMailId, dest);
            // The unread count is written only when unreadMailNumSpecified is set; a set flag with
            // a 0 count still writes field 2 with 0.
            if (value.unreadMailNumSpecified)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(value.@unreadMailNum, dest);
            }
            
            List<net.velmevel.proto.Mail> mails = value.@mails;
            if (mails != null)
            {
                // Each Mail is written as a length-prefixed field 3 block through the Mail writer,
                // which throws if an element is a subclass of Mail.
                foreach (net.velmevel.proto.Mail mail in mails)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(mail, dest);
                    Write(mail, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
            
            // Extension data is appended last so that unknown fields read earlier reappear in the
            // output.
            ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
        }
}
