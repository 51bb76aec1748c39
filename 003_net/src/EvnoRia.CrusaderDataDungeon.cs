/*
 * Converts the game's hero, level, loot-record, data-table, defender and dungeon messages between
 * objects and the protocol-buffer wire format, with one Read and usually one Write overload per
 * message type in this partial TypeModel. Each Write refuses subclasses, emits field headers and
 * values in ascending field-number order, and wraps nested messages in StartSubItem/EndSubItem so
 * each gets a length prefix. Each Read loops over field headers until the current message ends,
 * creates the target object lazily and registers it with NoteObject before assigning anything.
 * Field numbers a Read does not know are stored on the object with AppendExtensionData, and the
 * matching Write emits them again as its last step. Nested calls on the same reader or writer must
 * stay strictly paired, because each Start/End pair saves and restores the parent's length limit.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;
using ProtoBuf;
    #pragma warning disable CS1591, CS0612, CS3021, IDE1006
    public sealed partial class EvnoRia : global::ProtoBuf.Meta.TypeModel {
        /// <summary>
        /// Reads fields 1 to 6 into the given instance, or into a new CrusaderHero if instance is
        /// null, and always returns a non-null object. Only row, column and maxHp set a Specified
        /// flag when read, so for id, hpRate and defeat a value read from the wire cannot
        /// afterwards be told apart from one that was never sent.
        /// </summary>
        private static global::net.velmevel.proto.CrusaderHero Read(global::net.velmevel.proto.CrusaderHero instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
            // ReadFieldHeader returns 0 at the end of the data or at the end of the current
            // sub-item's length, which ends the loop; fields may arrive in any order and each case
            // handles one field number.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                    {
                        // Every case repeats this lazy creation, so an object exists as soon as
                        // any field is seen; NoteObject is called before any assignment so the
                        // reader's tracking refers to the same object that is then filled.
                        if (instance == null)
                        {
                            global::net.velmevel.proto.CrusaderHero obj = new global::net.velmevel.proto.CrusaderHero();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                            instance = obj;
                        }
                        // A null result leaves any id already on the instance untouched; a
                        // non-null string, including an empty one, replaces it.
                        string id = source.ReadString();
                        if (id != null)
                        {
                            instance.id = id;
                        }
                        break;
                    }
                    case 2:
                    {
                        if (instance == null)
                        {
                            global::net.velmevel.proto.CrusaderHero obj2 = new global::net.velmevel.proto.CrusaderHero();
                            global::ProtoBuf.ProtoReader.NoteObject(obj2, source);
                            instance = obj2;
                        }
                        // If field 2 occurs more than once, each ReadInt32 overwrites the previous
                        // value, so the last occurrence wins as usual in protobuf.
                        int num2 = source.ReadInt32();
                        instance.hpRate = num2;
                        break;
                    }
                    case 3:
                    {
                        if (instance == null)
                        {
                            global::net.velmevel.proto.CrusaderHero obj3 = new global::net.velmevel.proto.CrusaderHero();
                            global::ProtoBuf.ProtoReader.NoteObject(obj3, source);
                            instance = obj3;
                        }
                        // Unlike row, column and maxHp, no Specified flag is set here, so after
                        // reading, a false value looks the same as a missing field.
                        instance.defeat = source.ReadBoolean();
                        break;
                    }
                    case 4:
                    {
                        if (instance == null)
                        {
                            global::net.velmevel.proto.CrusaderHero obj4 = new global::net.velmevel.proto.CrusaderHero();
                            global::ProtoBuf.ProtoReader.NoteObject(obj4, source);
                            instance = obj4;
                        }
                        int num2 = source.ReadInt32();
                        instance.row = num2;
                        // Setting rowSpecified records that the field was present, so a row of 0
                        // read from the wire is distinct from a row that was never sent; the same
                        // pattern follows for column and maxHp.
                        instance.rowSpecified = true;
                        break;
                    }
                    case 5:
                    {
                        if (instance == null)
                        {
                            global::net.velmevel.proto.CrusaderHero obj5 = new global::net.velmevel.proto.CrusaderHero();
                            global::ProtoBuf.ProtoReader.NoteObject(obj5, source);
                            instance = obj5;
                        }
                        int num2 = source.ReadInt32();
                        instance.column = num2;
                        instance.columnSpecified = true;
                        break;
                    }
                    case 6:
                    {
                        if (instance == null)
                        {
                            global::net.velmevel.proto.CrusaderHero obj6 = new global::net.velmevel.proto.CrusaderHero();
                            global::ProtoBuf.ProtoReader.NoteObject(obj6, source);
                            instance = obj6;
                        }
                        int num2 = source.ReadInt32();
                        instance.maxHp = num2;
                        instance.maxHpSpecified = true;
                        break;
                    }
                    default:
                    {
                        if (instance == null)
                        {
                            global::net.velmevel.proto.CrusaderHero obj7 = new global::net.velmevel.proto.CrusaderHero();
                            global::ProtoBuf.ProtoReader.NoteObject(obj7, source);
                            instance = obj7;
                        }
                        // The raw bytes of an unrecognised field are kept on the instance, so data
                        // from a newer schema survives a read followed by a write instead of being
                        // dropped.
                        source.AppendExtensionData(instance);
                        break;
                    }
                }
            }
            // Reached when the message had no fields at all, for example a zero-length
            // sub-message, so even empty input yields a default CrusaderHero rather than null.
            if (instance == null)
            {
                global::net.velmevel.proto.CrusaderHero obj8 = new global::net.velmevel.proto.CrusaderHero();
                global::ProtoBuf.ProtoReader.NoteObject(obj8, source);
                instance = obj8;
            }
            return instance;
        }
        /// <summary>
        /// Writes level and playerLevel unconditionally, even when they are 0, then name only when
        /// non-null, then one length-delimited entry per list element for fields 4 and 5, and
        /// finally any stored unknown fields.
        /// </summary>
        private static void Write(global::net.velmevel.proto.CrusaderLevel instance, global::ProtoBuf.ProtoWriter dest)
        {
            // The exact type is compared rather than using is, because this method knows only
            // CrusaderLevel's own fields; a subclass instance makes ThrowUnexpectedSubtype throw
            // instead of silently losing its extra data.
            if ((object)instance.GetType() != typeof(global::net.velmevel.proto.CrusaderLevel))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.CrusaderLevel), instance.GetType());
            }
            int level = instance.level;
            // The header is the field number shifted left three bits OR the wire type, so field 1
            // as Variant is 0x08; a level of 7 then encodes as 0x08 0x07, while a negative level
            // takes a ten-byte varint.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(level, dest);
            int playerLevel = instance.playerLevel;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(playerLevel, dest);
            // A null name omits field 3 completely; an empty string is still written, as key 0x1A
            // (3 shifted left 3, OR 2) followed by a length byte 0x00.
            if (instance.name != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(instance.name, dest);
            }
            if (instance.levelHeros != null)
            {
                List<global::net.velmevel.proto.MemHero> levelHeros = instance.levelHeros;
                // Each hero becomes its own field-4 entry with key 0x22, in list order, rather
                // than one combined block, so a reader sees one repeated header per element.
                for (int i = 0; i < levelHeros.Count; i++)
                {
                    global::net.velmevel.proto.MemHero obj = levelHeros[i];
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
                    // StartSubItem begins a length-prefixed sub-message; the returned token must
                    // be handed to EndSubItem after the nested Write, which completes the length
                    // so the reader can find where this hero ends.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(obj, dest);
                    Write(obj, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
            // Same layout as field 4 but for ProxyDefHero entries under field 5, whose header byte
            // is 0x2A.
            if (instance.levelDefHeros != null)
            {
                List<global::net.velmevel.proto.ProxyDefHero> levelDefHeros = instance.levelDefHeros;
                for (int i = 0; i < levelDefHeros.Count; i++)
                {
                    global::net.velmevel.proto.ProxyDefHero obj = levelDefHeros[i];
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(obj, dest);
                    Write(obj, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
            // Unknown fields captured by Read are emitted after all known fields, so the output
            // order can differ from the input order while the content is kept.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Reads fields 1 to 5 of a CrusaderLevel; the two hero lists are read through the MemHero
        /// and ProxyDefHero overloads of Read, one length-delimited entry at a time, and the method
        /// never returns null.
        /// </summary>
        private static global::net.velmevel.proto.CrusaderLevel Read(global::net.velmevel.proto.CrusaderLevel instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                    {
                        if (instance == null)
                        {
                            global::net.velmevel.proto.CrusaderLevel obj = new global::net.velmevel.proto.CrusaderLevel();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                            instance = obj;
                        }
                        int num2 = source.ReadInt32();
                        instance.level = num2;
                        break;
                    }
                    case 2:
                    {
                        if (instance == null)
                        {
                            global::net.velmevel.proto.CrusaderLevel obj2 = new global::net.velmevel.proto.CrusaderLevel();
                            global::ProtoBuf.ProtoReader.NoteObject(obj2, source);
                            instance = obj2;
                        }
                        int num2 = source.ReadInt32();
                        instance.playerLevel = num2;
                        break;
                    }
                    case 3:
                    {
                        if (instance == null)
                        {
                            global::net.velmevel.proto.CrusaderLevel obj3 = new global::net.velmevel.proto.CrusaderLevel();
                            global::ProtoBuf.ProtoReader.NoteObject(obj3, source);
                            instance = obj3;
                        }
                        // As with the hero id, a null string leaves the existing name unchanged.
                        string name = source.ReadString();
                        if (name != null)
                        {
                            instance.name = name;
                        }
                        break;
                    }
                    case 4:
                    {
                        if (instance == null)
                        {
                            global::net.velmevel.proto.CrusaderLevel obj4 = new global::net.velmevel.proto.CrusaderLevel();
                            global::ProtoBuf.ProtoReader.NoteObject(obj4, source);
                            instance = obj4;
                        }
                        // The ?? starts from the list already on the instance when there is one;
                        // consecutive entries of field 4 are then read in one do/while loop.
                        List<global::net.velmevel.proto.MemHero> list = instance.levelHeros ?? new List<global::net.velmevel.proto.MemHero>();
                        // The field number is saved before the loop because reading the nested
                        // hero moves the reader on to that sub-message's own fields.
                        int fieldNumber2 = source.FieldNumber;
                        do
                        {
                            // StartSubItem reads the length prefix and limits the reader to it, so
                            // the nested Read stops when its ReadFieldHeader hits that limit;
                            // EndSubItem then restores the outer limit.
                            global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            // Passing null makes the MemHero overload build a fresh object for
                            // every entry instead of merging several entries into one.
                            global::net.velmevel.proto.MemHero item = Read((global::net.velmevel.proto.MemHero)null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token2, source);
                            list.Add(item);
                        }
                        while (source.TryReadFieldHeader(fieldNumber2));
                        break;
                    }
                    case 5:
                    {
                        if (instance == null)
                        {
                            global::net.velmevel.proto.CrusaderLevel obj5 = new global::net.velmevel.proto.CrusaderLevel();
                            global::ProtoBuf.ProtoReader.NoteObject(obj5, source);
                            instance = obj5;
                        }
                        // Field 5 follows the same loop as field 4, using the ProxyDefHero
                        // overload of Read with a null instance so each entry is a separate
                        // object.
                        List<global::net.velmevel.proto.ProxyDefHero> list2 = instance.levelDefHeros ?? new List<global::net.velmevel.proto.ProxyDefHero>();
                        int fieldNumber2 = source.FieldNumber;
                        do
                        {
                            global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            global::net.velmevel.proto.ProxyDefHero item = Read((global::net.velmevel.proto.ProxyDefHero)null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token2, source);
                            list2.Add(item);
                        }
                        while (source.TryReadFieldHeader(fieldNumber2));
                        break;
                    }
                    default:
                    {
                        if (instance == null)
                        {
                            global::net.velmevel.proto.CrusaderLevel obj6 = new global::net.velmevel.proto.CrusaderLevel();
                            global::ProtoBuf.ProtoReader.NoteObject(obj6, source);
                            instance = obj6;
                        }
                        source.AppendExtensionData(instance);
                        break;
                    }
                }
            }
            if (instance == null)
            {
                global::net.velmevel.proto.CrusaderLevel obj7 = new global::net.velmevel.proto.CrusaderLevel();
                global::ProtoBuf.ProtoReader.NoteObject(obj7, source);
                instance = obj7;
            }
            return instance;
        }
        /// <summary>
        /// Writes round unconditionally, then each record as its own varint under field 2, so the
        /// list is not packed; records [1, 300] become 0x10 0x01 0x10 0xAC 0x02, where 300 takes
        /// two varint bytes.
        /// </summary>
        private static void Write(global::net.velmevel.proto.CrusaderLootRecord instance, global::ProtoBuf.ProtoWriter dest)
        {
            if ((object)instance.GetType() != typeof(global::net.velmevel.proto.CrusaderLootRecord))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.CrusaderLootRecord), instance.GetType());
            }
            int round = instance.round;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(round, dest);
            if (instance.records != null)
            {
                List<long> records = instance.records;
                for (int i = 0; i < records.Count; i++)
                {
                    long num = records[i];
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                    // A negative long is written as a ten-byte varint, because values are not
                    // zig-zag encoded.
                    global::ProtoBuf.ProtoWriter.WriteInt64(num, dest);
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Reads round and the records list, accepting records either as separate varint fields or
        /// as one packed length-delimited block, since both layouts are valid for a repeated
        /// integer field.
        /// </summary>
        private static global::net.velmevel.proto.CrusaderLootRecord Read(global::net.velmevel.proto.CrusaderLootRecord instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                    {
                        if (instance == null)
                        {
                            global::net.velmevel.proto.CrusaderLootRecord obj = new global::net.velmevel.proto.CrusaderLootRecord();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                            instance = obj;
                        }
                        int num2 = source.ReadInt32();
                        instance.round = num2;
                        break;
                    }
                    case 2:
                    {
                        if (instance == null)
                        {
                            global::net.velmevel.proto.CrusaderLootRecord obj2 = new global::net.velmevel.proto.CrusaderLootRecord();
                            global::ProtoBuf.ProtoReader.NoteObject(obj2, source);
                            instance = obj2;
                        }
                        List<long> list = instance.records ?? new List<long>();
                        // The wire type of the current header decides the layout: Variant means
                        // one value per header, read in a loop like the other repeated fields;
                        // String means a packed block that carries many values under a single
                        // header.
                        if (source.WireType != global::ProtoBuf.WireType.String)
                        {
                            int fieldNumber = source.FieldNumber;
                            do
                            {
                                long item = source.ReadInt64();
                                list.Add(item);
                            }
                            while (source.TryReadFieldHeader(fieldNumber));
                        }
                        else
                        {
                            // For a packed block such as 0x12 0x03 0x01 0xAC 0x02 (key 18, length
                            // 3), StartSubItem limits the reader to the three bytes, and the loop
                            // then yields 1 and 300.
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            // HasSubValue reports whether bytes remain inside the packed block, so
                            // the loop ends exactly at the length limit; an empty packed block
                            // (length 0) adds nothing.
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
                            {
                                long item2 = source.ReadInt64();
                                list.Add(item2);
                            }
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        }
                        break;
                    }
                    default:
                    {
                        if (instance == null)
                        {
                            global::net.velmevel.proto.CrusaderLootRecord obj3 = new global::net.velmevel.proto.CrusaderLootRecord();
                            global::ProtoBuf.ProtoReader.NoteObject(obj3, source);
                            instance = obj3;
                        }
                        source.AppendExtensionData(instance);
                        break;
                    }
                }
            }
            if (instance == null)
            {
                global::net.velmevel.proto.CrusaderLootRecord obj4 = new global::net.velmevel.proto.CrusaderLootRecord();
                global::ProtoBuf.ProtoReader.NoteObject(obj4, source);
                instance = obj4;
            }
            return instance;
        }
        /// <summary>
        /// Writes every heading as its own string entry under field 1 (key 0x0A); a null list and
        /// an empty list both write nothing but any stored unknown fields.
        /// </summary>
        private static void Write(global::net.velmevel.proto.DataHeader instance, global::ProtoBuf.ProtoWriter dest)
        {
            if ((object)instance.GetType() != typeof(global::net.velmevel.proto.DataHeader))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.DataHeader), instance.GetType());
            }
            if (instance.headings != null)
            {
                List<string> headings = instance.headings;
                for (int i = 0; i < headings.Count; i++)
                {
                    string text = headings[i];
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.ProtoWriter.WriteString(text, dest);
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Reads the repeated string field 1 into headings and keeps any other field numbers as
        /// extension data; empty input still yields a new DataHeader.
        /// </summary>
        private static global::net.velmevel.proto.DataHeader Read(global::net.velmevel.proto.DataHeader instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                    {
                        if (instance == null)
                        {
                            global::net.velmevel.proto.DataHeader obj = new global::net.velmevel.proto.DataHeader();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                            instance = obj;
                        }
                        List<string> list = instance.headings ?? new List<string>();
                        // Saved so that TryReadFieldHeader can keep taking adjacent field-1
                        // strings in one pass of the loop.
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            string item = source.ReadString();
                            list.Add(item);
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                        break;
                    }
                    default:
                    {
                        if (instance == null)
                        {
                            global::net.velmevel.proto.DataHeader obj2 = new global::net.velmevel.proto.DataHeader();
                            global::ProtoBuf.ProtoReader.NoteObject(obj2, source);
                            instance = obj2;
                        }
                        source.AppendExtensionData(instance);
                        break;
                    }
                }
            }
            if (instance == null)
            {
                global::net.velmevel.proto.DataHeader obj3 = new global::net.velmevel.proto.DataHeader();
                global::ProtoBuf.ProtoReader.NoteObject(obj3, source);
                instance = obj3;
            }
            return instance;
        }
        /// <summary>
        /// Writes category under field 1 only when non-null, then each row entry as a separate
        /// string under field 2 (key 0x12), keeping list order.
        /// </summary>
        private static void Write(global::net.velmevel.proto.DataRow instance, global::ProtoBuf.ProtoWriter dest)
        {
            if ((object)instance.GetType() != typeof(global::net.velmevel.proto.DataRow))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.DataRow), instance.GetType());
            }
            if (instance.category != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(instance.category, dest);
            }
            if (instance.rowEntries != null)
            {
                List<string> rowEntries = instance.rowEntries;
                for (int i = 0; i < rowEntries.Count; i++)
                {
                    string text = rowEntries[i];
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.ProtoWriter.WriteString(text, dest);
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Reads category (field 1, last non-null value wins) and the repeated rowEntries strings
        /// (field 2), keeping unknown fields as extension data.
        /// </summary>
        private static global::net.velmevel.proto.DataRow Read(global::net.velmevel.proto.DataRow instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                    {
                        if (instance == null)
                        {
                            global::net.velmevel.proto.DataRow obj = new global::net.velmevel.proto.DataRow();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                            instance = obj;
                        }
                        string category = source.ReadString();
                        if (category != null)
                        {
                            instance.category = category;
                        }
                        break;
                    }
                    case 2:
                    {
                        if (instance == null)
                        {
                            global::net.velmevel.proto.DataRow obj2 = new global::net.velmevel.proto.DataRow();
                            global::ProtoBuf.ProtoReader.NoteObject(obj2, source);
                            instance = obj2;
                        }
                        // Adjacent field-2 strings are consumed together by the do/while loop
                        // below, starting from any rowEntries list already on the instance.
                        List<string> list = instance.rowEntries ?? new List<string>();
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            string item = source.ReadString();
                            list.Add(item);
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                        break;
                    }
                    default:
                    {
                        if (instance == null)
                        {
                            global::net.velmevel.proto.DataRow obj3 = new global::net.velmevel.proto.DataRow();
                            global::ProtoBuf.ProtoReader.NoteObject(obj3, source);
                            instance = obj3;
                        }
                        source.AppendExtensionData(instance);
                        break;
                    }
                }
            }
            if (instance == null)
            {
                global::net.velmevel.proto.DataRow obj4 = new global::net.velmevel.proto.DataRow();
                global::ProtoBuf.ProtoReader.NoteObject(obj4, source);
                instance = obj4;
            }
            return instance;
        }
        /// <summary>
        /// Writes the header as one nested message under field 1 and each row as a separate nested
        /// message under field 2, using the DataHeader and DataRow overloads of Write inside length
        /// prefixes.
        /// </summary>
        private static void Write(global::net.velmevel.proto.DataSpreadsheet instance, global::ProtoBuf.ProtoWriter dest)
        {
            if ((object)instance.GetType() != typeof(global::net.velmevel.proto.DataSpreadsheet))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.DataSpreadsheet), instance.GetType());
            }
            if (instance.header != null)
            {
                global::net.velmevel.proto.DataHeader header = instance.header;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(header, dest);
                Write(header, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
            if (instance.rows != null)
            {
                List<global::net.velmevel.proto.DataRow> rows = instance.rows;
                for (int i = 0; i < rows.Count; i++)
                {
                    global::net.velmevel.proto.DataRow obj = rows[i];
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(obj, dest);
                    Write(obj, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Reads a DataSpreadsheet whose header and rows are length-delimited sub-messages handled
        /// by the DataHeader and DataRow overloads of Read.
        /// </summary>
        private static global::net.velmevel.proto.DataSpreadsheet Read(global::net.velmevel.proto.DataSpreadsheet instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                    {
                        if (instance == null)
                        {
                            global::net.velmevel.proto.DataSpreadsheet obj = new global::net.velmevel.proto.DataSpreadsheet();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                            instance = obj;
                        }
                        global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        // The current header is passed in, so a second occurrence of field 1
                        // merges into the existing DataHeader instead of replacing it, as protobuf
                        // requires for repeated singular sub-messages.
                        global::net.velmevel.proto.DataHeader dataHeader = Read(instance.header, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token2, source);
                        global::net.velmevel.proto.DataHeader header = dataHeader;
                        // Read for DataHeader always returns an object, so here instance.header
                        // ends up as the object that was filled, whether newly created or the
                        // existing one.
                        if (header != null)
                        {
                            instance.header = header;
                        }
                        break;
                    }
                    case 2:
                    {
                        if (instance == null)
                        {
                            global::net.velmevel.proto.DataSpreadsheet obj2 = new global::net.velmevel.proto.DataSpreadsheet();
                            global::ProtoBuf.ProtoReader.NoteObject(obj2, source);
                            instance = obj2;
                        }
                        List<global::net.velmevel.proto.DataRow> list = instance.rows ?? new List<global::net.velmevel.proto.DataRow>();
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            // Rows are read with a null instance, so every field-2 entry becomes
                            // its own DataRow rather than being merged into a previous row.
                            global::net.velmevel.proto.DataRow item = Read((global::net.velmevel.proto.DataRow)null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token2, source);
                            list.Add(item);
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                        break;
                    }
                    default:
                    {
                        if (instance == null)
                        {
                            global::net.velmevel.proto.DataSpreadsheet obj3 = new global::net.velmevel.proto.DataSpreadsheet();
                            global::ProtoBuf.ProtoReader.NoteObject(obj3, source);
                            instance = obj3;
                        }
                        source.AppendExtensionData(instance);
                        break;
                    }
                }
            }
            if (instance == null)
            {
                global::net.velmevel.proto.DataSpreadsheet obj4 = new global::net.velmevel.proto.DataSpreadsheet();
                global::ProtoBuf.ProtoReader.NoteObject(obj4, source);
                instance = obj4;
            }
            return instance;
        }
        /// <summary>
        /// Writes every defending hero as its own field-1 sub-message and then the tower as a
        /// single field-2 sub-message, through the ProxyDefHero and ShootingTower overloads of
        /// Write.
        /// </summary>
        private static void Write(global::net.velmevel.proto.DefenderInfo instance, global::ProtoBuf.ProtoWriter dest)
        {
            if ((object)instance.GetType() != typeof(global::net.velmevel.proto.DefenderInfo))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.DefenderInfo), instance.GetType());
            }
            if (instance.heros != null)
            {
                List<global::net.velmevel.proto.ProxyDefHero> heros = instance.heros;
                for (int i = 0; i < heros.Count; i++)
                {
                    global::net.velmevel.proto.ProxyDefHero obj = heros[i];
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(obj, dest);
                    Write(obj, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
            if (instance.tower != null)
            {
                global::net.velmevel.proto.ShootingTower tower = instance.tower;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(tower, dest);
                Write(tower, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Reads the repeated heroes of field 1 and the single tower of field 2, with any other
        /// field numbers kept as extension data.
        /// </summary>
        private static global::net.velmevel.proto.DefenderInfo Read(global::net.velmevel.proto.DefenderInfo instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                    {
                        if (instance == null)
                        {
                            global::net.velmevel.proto.DefenderInfo obj = new global::net.velmevel.proto.DefenderInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                            instance = obj;
                        }
                        List<global::net.velmevel.proto.ProxyDefHero> list = instance.heros ?? new List<global::net.velmevel.proto.ProxyDefHero>();
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            global::net.velmevel.proto.ProxyDefHero item = Read((global::net.velmevel.proto.ProxyDefHero)null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token2, source);
                            list.Add(item);
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                        break;
                    }
                    case 2:
                    {
                        if (instance == null)
                        {
                            global::net.velmevel.proto.DefenderInfo obj2 = new global::net.velmevel.proto.DefenderInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(obj2, source);
                            instance = obj2;
                        }
                        global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        // The existing tower is passed to the ShootingTower overload so its fields
                        // can be filled in place; a non-null result is then stored on the
                        // instance.
                        global::net.velmevel.proto.ShootingTower shootingTower = Read(instance.tower, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token2, source);
                        global::net.velmevel.proto.ShootingTower tower = shootingTower;
                        if (tower != null)
                        {
                            instance.tower = tower;
                        }
                        break;
                    }
                    default:
                    {
                        if (instance == null)
                        {
                            global::net.velmevel.proto.DefenderInfo obj3 = new global::net.velmevel.proto.DefenderInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(obj3, source);
                            instance = obj3;
                        }
                        source.AppendExtensionData(instance);
                        break;
                    }
                }
            }
            if (instance == null)
            {
                global::net.velmevel.proto.DefenderInfo obj4 = new global::net.velmevel.proto.DefenderInfo();
                global::ProtoBuf.ProtoReader.NoteObject(obj4, source);
                instance = obj4;
            }
            return instance;
        }
        /// <summary>
        /// Writes defId only when non-null and tier, stage and tryTime always, even when 0;
        /// realmProgress and resetTime are written only when their Specified flags are set.
        /// </summary>
        private static void Write(global::net.velmevel.proto.Dungeon instance, global::ProtoBuf.ProtoWriter dest)
        {
            if ((object)instance.GetType() != typeof(global::net.velmevel.proto.Dungeon))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.Dungeon), instance.GetType());
            }
            if (instance.defId != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(instance.defId, dest);
            }
            int tier = instance.tier;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tier, dest);
            int stage = instance.stage;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(stage, dest);
            int tryTime = instance.tryTime;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tryTime, dest);
            // realmProgress goes out as Fixed32, four little-endian bytes after header 0x2D (5
            // shifted left 3, OR 5); for example 0.5f becomes 0x2D 0x00 0x00 0x00 0x3F.
            if (instance.realmProgressSpecified)
            {
                float realmProgress = instance.realmProgress;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Fixed32, dest);
                global::ProtoBuf.ProtoWriter.WriteSingle(realmProgress, dest);
            }
            // With resetTimeSpecified false, field 6 is left out even if resetTime holds a nonzero
            // value, so the flag and not the value controls presence.
            if (instance.resetTimeSpecified)
            {
                int resetTime = instance.resetTime;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(resetTime, dest);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Reads Dungeon fields 1 to 6; only fields 5 and 6 set Specified flags, so a Dungeon read
        /// back and written again emits those two fields exactly when they were present in the
        /// input.
        /// </summary>
        private static global::net.velmevel.proto.Dungeon Read(global::net.velmevel.proto.Dungeon instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                    {
                        if (instance == null)
                        {
                            global::net.velmevel.proto.Dungeon obj = new global::net.velmevel.proto.Dungeon();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                            instance = obj;
                        }
                        string defId = source.ReadString();
                        if (defId != null)
                        {
                            instance.defId = defId;
                        }
                        break;
                    }
                    case 2:
                    {
                        if (instance == null)
                        {
                            global::net.velmevel.proto.Dungeon obj2 = new global::net.velmevel.proto.Dungeon();
                            global::ProtoBuf.ProtoReader.NoteObject(obj2, source);
                            instance = obj2;
                        }
                        int num2 = source.ReadInt32();
                        instance.tier = num2;
                        break;
                    }
                    case 3:
                    {
                        if (instance == null)
                        {
                            global::net.velmevel.proto.Dungeon obj3 = new global::net.velmevel.proto.Dungeon();
                            global::ProtoBuf.ProtoReader.NoteObject(obj3, source);
                            instance = obj3;
                        }
                        int num2 = source.ReadInt32();
                        instance.stage = num2;
                        break;
                    }
                    case 4:
                    {
                        if (instance == null)
                        {
                            global::net.velmevel.proto.Dungeon obj4 = new global::net.velmevel.proto.Dungeon();
                            global::ProtoBuf.ProtoReader.NoteObject(obj4, source);
                            instance = obj4;
                        }
                        int num2 = source.ReadInt32();
                        instance.tryTime = num2;
                        break;
                    }
                    case 5:
                    {
                        if (instance == null)
                        {
                            global::net.velmevel.proto.Dungeon obj5 = new global::net.velmevel.proto.Dungeon();
                            global::ProtoBuf.ProtoReader.NoteObject(obj5, source);
                            instance = obj5;
                        }
                        // ReadSingle takes the four Fixed32 bytes as an IEEE float; setting
                        // realmProgressSpecified makes the matching Write emit field 5 again.
                        float num3 = source.ReadSingle();
                        instance.realmProgress = num3;
                        instance.realmProgressSpecified = true;
                        break;
                    }
                    case 6:
                    {
                        if (instance == null)
                        {
                            global::net.velmevel.proto.Dungeon obj6 = new global::net.velmevel.proto.Dungeon();
                            global::ProtoBuf.ProtoReader.NoteObject(obj6, source);
                            instance = obj6;
                        }
                        int num2 = source.ReadInt32();
                        // Setting resetTimeSpecified makes the Write emit field 6 again, even when
                        // the value read was 0.
                        instance.resetTime = num2;
                        instance.resetTimeSpecified = true;
                        break;
                    }
                    default:
                    {
                        if (instance == null)
                        {
                            global::net.velmevel.proto.Dungeon obj7 = new global::net.velmevel.proto.Dungeon();
                            global::ProtoBuf.ProtoReader.NoteObject(obj7, source);
                            instance = obj7;
                        }
                        source.AppendExtensionData(instance);
                        break;
                    }
                }
            }
            // Empty input, such as a zero-length nested Dungeon, still produces a default object,
            // so callers can rely on a non-null result.
            if (instance == null)
            {
                global::net.velmevel.proto.Dungeon obj8 = new global::net.velmevel.proto.Dungeon();
                global::ProtoBuf.ProtoReader.NoteObject(obj8, source);
                instance = obj8;
            }
            return instance;
        }
    }
    #pragma warning restore CS1591, CS0612, CS3021, IDE1006

