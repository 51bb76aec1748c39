/*
 * Converts a set of game messages to and from the protobuf wire format, with one static Write and
 * one static Read per message type, all as overloads on the same partial type model. Each Write
 * first checks that the object is exactly the expected type. It then emits the fields in ascending
 * field-number order, writes nested messages through the matching Write overload inside a
 * length-prefixed sub-item, and appends any preserved unknown fields last. Each Read loops over
 * field headers until the current message ends, creates the instance on the first field, and
 * dispatches by field number. Unrecognised fields are stored as extension data so a later Write
 * emits them again. Enum fields go through explicit switch tables in both directions and throw on
 * any value outside them.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;

public sealed partial class EvnoRia : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Decodes a reply whose only known field is 1, a repeated IdNameMapping. A non-null instance
    /// is read into in place. With null, an object is created on the first field or at the end, so
    /// the result is never null.
    /// </summary>
    private static net.velmevel.proto.MsgIdNameMappingRsp Read(net.velmevel.proto.MsgIdNameMappingRsp instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns the next field number, or 0 once the current message, or the
        // sub-item bounds set by a caller, is used up, and the 0 ends the loop.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        // Any field may arrive first, so every branch repeats this create-and-note
                        // step; whichever branch runs first makes the object, and later branches
                        // find it non-null. NoteObject registers the new object with the reader
                        // before any nested reads start.
                        if (instance == null)
                        {
                            global::net.velmevel.proto.MsgIdNameMappingRsp obj3 = new global::net.velmevel.proto.MsgIdNameMappingRsp();
                            global::ProtoBuf.ProtoReader.NoteObject(obj3, source);
                            instance = obj3;
                        }
                        List<global::net.velmevel.proto.IdNameMapping> idnames = instance.idnames;
                        if (idnames == null)
                        {
                            idnames = new global::System.Collections.Generic.List<global::net.velmevel.proto.IdNameMapping>();
                        }
                        // The field number is kept so the loop below can take back-to-back entries
                        // of the same repeated field without going back to the outer switch. For
                        // example, entries 1, 1, 1 are read in one pass, while a field-1 entry
                        // after some other field re-enters this case later.
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            List<global::net.velmevel.proto.IdNameMapping> list = idnames;
                            // Each element is length-prefixed on the wire. StartSubItem limits the
                            // reader to that length, so the nested Read's header loop stops at the
                            // element's end. EndSubItem then checks that the element was consumed
                            // and restores the outer limit.
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            // Passing null makes every element a fresh IdNameMapping instead of a
                            // merge into an earlier one.
                            global::net.velmevel.proto.IdNameMapping item = EvnoRia.Read((global::net.velmevel.proto.IdNameMapping)null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            list.Add(item);
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                        continue;
                    }
                // A field number other than 1 is not dropped: AppendExtensionData stores its raw
                // bytes in the instance's extension data, so writing this object out again
                // re-emits them.
                default:
                    {
                        if (instance == null)
                        {
                            global::net.velmevel.proto.MsgIdNameMappingRsp obj2 = new global::net.velmevel.proto.MsgIdNameMappingRsp();
                            global::ProtoBuf.ProtoReader.NoteObject(obj2, source);
                            instance = obj2;
                        }
                        source.AppendExtensionData(instance);
                        continue;
                    }
            }
        }
        // The instance is still null here only when the message had no fields at all, as with a
        // zero-length payload; an empty object is returned instead of null.
        if (instance == null)
        {
            global::net.velmevel.proto.MsgIdNameMappingRsp obj = new global::net.velmevel.proto.MsgIdNameMappingRsp();
            global::ProtoBuf.ProtoReader.NoteObject(obj, source);
            instance = obj;
        }
        return instance;
    }

    /// <summary>
    /// Encodes id as field 1 and count as field 2. Worked bytes: id "ab" with count 300 gives 0A 02
    /// 61 62 10 AC 02. Here 0x0A is field 1 with the length-delimited type, 0x10 is field 2 as a
    /// varint, and 300 splits into the 7-bit groups AC 02.
    /// </summary>
    private static void Write(net.velmevel.proto.MsgItemUpdate obj, ProtoWriter dest)
    {
        // Comparing Type objects by reference demands the exact class. A subclass instance throws
        // through ThrowUnexpectedSubtype rather than being written with only the base fields.
        if (!object.ReferenceEquals((object)obj.GetType(), (object)typeof(global::net.velmevel.proto.MsgItemUpdate)))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.MsgItemUpdate), obj.GetType());
        }
        string id = obj.id;
        // A null id writes nothing for field 1, so a reader keeps whatever id it had. An empty
        // string is still written, as a header followed by a zero length.
        if (id != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(id, dest);
        }
        // count is written even when it is 0, so field 2 is always on the wire. A negative count
        // goes out as a ten-byte varint, because int32 values are sign-extended to 64 bits.
        int count = obj.count;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(count, dest);
        // Unknown fields kept from an earlier Read follow the known ones; with none stored,
        // nothing is added.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);
    }

    /// <summary>
    /// Mirrors the writer above: field 1 goes to id, field 2 to count, and anything else is kept as
    /// extension data. A field repeated on the wire overwrites the earlier value, so two field-2
    /// entries of 5 then 7 leave count at 7.
    /// </summary>
    private static net.velmevel.proto.MsgItemUpdate Read(net.velmevel.proto.MsgItemUpdate instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (instance == null) { instance = new global::net.velmevel.proto.MsgItemUpdate(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                        string str = source.ReadString();
                        // A null string from the reader leaves id as it was instead of clearing
                        // it.
                        if (str != null) { instance.id = str; }
                        continue;
                    }
                case 2:
                    {
                        if (instance == null) { instance = new global::net.velmevel.proto.MsgItemUpdate(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                        int int32 = source.ReadInt32();
                        instance.count = int32;
                        continue;
                    }
                default:
                    {
                        if (instance == null) { instance = new global::net.velmevel.proto.MsgItemUpdate(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                        source.AppendExtensionData(instance);
                        continue;
                    }
            }
        }
        // Reached with null only for input with no fields. The returned object has no field
        // assigned by this method.
        if (instance == null) { instance = new global::net.velmevel.proto.MsgItemUpdate(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }

    /// <summary>
    /// Writes lessonName as field 1, the two flags as fields 2 and 3, and an optional nested ODate
    /// as field 4, then extension data. The booleans are always emitted as one-byte varints of 0 or
    /// 1. A completed, disabled lesson with no name and no date therefore encodes as 10 01 18 00.
    /// </summary>
    private static void Write(net.velmevel.proto.MsgLessonInfo obj, ProtoWriter dest)
    {
        if (!object.ReferenceEquals((object)obj.GetType(), (object)typeof(global::net.velmevel.proto.MsgLessonInfo)))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.MsgLessonInfo), obj.GetType());
        }
        string lessonName = obj.lessonName;
        if (lessonName != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(lessonName, dest);
        }
        bool lessonComplete = obj.lessonComplete;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteBoolean(lessonComplete, dest);
        bool lessonEnabled = obj.lessonEnabled;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteBoolean(lessonEnabled, dest);
        global::net.velmevel.proto.ODate lastZoneDate = obj.lastZoneDate;
        // The date is a nested message. Its header uses the length-delimited wire type,
        // StartSubItem opens the length-prefixed block, the ODate overload writes the body, and
        // EndSubItem closes it once the body size is known.
        if (lastZoneDate != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object)lastZoneDate, dest);
            EvnoRia.Write(lastZoneDate, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);
    }

    /// <summary>
    /// Reads fields 1 to 4 into name, the two flags and the date, and stores anything else as
    /// extension data. The instance handling is the same as in the other readers: fill the given
    /// object, or create one on the first field.
    /// </summary>
    private static net.velmevel.proto.MsgLessonInfo Read(net.velmevel.proto.MsgLessonInfo instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (instance == null) { instance = new global::net.velmevel.proto.MsgLessonInfo(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                        string str = source.ReadString();
                        if (str != null) { instance.lessonName = str; }
                        continue;
                    }
                case 2:
                    {
                        if (instance == null) { instance = new global::net.velmevel.proto.MsgLessonInfo(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                        // Each occurrence of field 2 replaces lessonComplete, so the last value on
                        // the wire wins.
                        bool boolean = source.ReadBoolean();
                        instance.lessonComplete = boolean;
                        continue;
                    }
                case 3:
                    {
                        if (instance == null) { instance = new global::net.velmevel.proto.MsgLessonInfo(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                        bool boolean = source.ReadBoolean();
                        instance.lessonEnabled = boolean;
                        continue;
                    }
                case 4:
                    {
                        if (instance == null) { instance = new global::net.velmevel.proto.MsgLessonInfo(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                        // The current lastZoneDate is handed to the nested Read, so a second
                        // field-4 entry is read into the object from the first. This is the same
                        // fill-the-given-instance pattern the Read methods here use for a non-null
                        // argument.
                        global::net.velmevel.proto.ODate lastZoneDate = instance.lastZoneDate;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::net.velmevel.proto.ODate val = EvnoRia.Read(lastZoneDate, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        global::net.velmevel.proto.ODate val2 = val;
                        // Only a non-null result replaces the stored date.
                        if (val2 != null) { instance.lastZoneDate = val2; }
                        continue;
                    }
                default:
                    {
                        if (instance == null) { instance = new global::net.velmevel.proto.MsgLessonInfo(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                        source.AppendExtensionData(instance);
                        continue;
                    }
            }
        }
        // An input with no fields yields a new MsgLessonInfo with no field assigned by this
        // method.
        if (instance == null) { instance = new global::net.velmevel.proto.MsgLessonInfo(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }

    /// <summary>
    /// Writes each Mail in list order as its own field-1 entry, each with its own header and length
    /// prefix. A null list and an empty list both write no field-1 entries, so the wire cannot tell
    /// them apart.
    /// </summary>
    private static void Write(net.velmevel.proto.MsgMailListRsp obj, ProtoWriter dest)
    {
        if (!object.ReferenceEquals((object)obj.GetType(), (object)typeof(global::net.velmevel.proto.MsgMailListRsp)))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.MsgMailListRsp), obj.GetType());
        }
        List<global::net.velmevel.proto.Mail> mails = obj.mails;
        if (mails != null)
        {
            foreach (global::net.velmevel.proto.Mail current in mails)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                // Each mail gets its own sub-item, so a mail's size is known only after its body
                // is written, and the length is placed by EndSubItem.
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object)current, dest);
                EvnoRia.Write(current, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);
    }

    /// <summary>
    /// Same shape as the name-mapping reply reader, with Mail elements in field 1 and every other
    /// field kept as extension data.
    /// </summary>
    private static net.velmevel.proto.MsgMailListRsp Read(net.velmevel.proto.MsgMailListRsp instance, global::ProtoBuf.ProtoReader source)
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
                            global::net.velmevel.proto.MsgMailListRsp obj3 = new global::net.velmevel.proto.MsgMailListRsp();
                            global::ProtoBuf.ProtoReader.NoteObject(obj3, source);
                            instance = obj3;
                        }
                        List<global::net.velmevel.proto.Mail> mails = instance.mails;
                        if (mails == null)
                        {
                            mails = new global::System.Collections.Generic.List<global::net.velmevel.proto.Mail>();
                        }
                        // Consecutive field-1 entries are taken in the inner loop.
                        // TryReadFieldHeader consumes the next header only if it is field 1 again;
                        // otherwise it leaves that header for the outer ReadFieldHeader. For
                        // example, entries 1, 1, 5 read two mails here and send field 5 to the
                        // default branch.
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            List<global::net.velmevel.proto.Mail> list = mails;
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            // Each mail is read into a new object, because null is passed as the
                            // instance.
                            global::net.velmevel.proto.Mail item = EvnoRia.Read((global::net.velmevel.proto.Mail)null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            list.Add(item);
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                        continue;
                    }
                default:
                    {
                        // Unknown fields of the list reply itself, not of a mail, are kept here.
                        if (instance == null)
                        {
                            global::net.velmevel.proto.MsgMailListRsp obj2 = new global::net.velmevel.proto.MsgMailListRsp();
                            global::ProtoBuf.ProtoReader.NoteObject(obj2, source);
                            instance = obj2;
                        }
                        source.AppendExtensionData(instance);
                        continue;
                    }
            }
        }
        // A zero-length reply becomes an empty MsgMailListRsp rather than null.
        if (instance == null)
        {
            global::net.velmevel.proto.MsgMailListRsp obj = new global::net.velmevel.proto.MsgMailListRsp();
            global::ProtoBuf.ProtoReader.NoteObject(obj, source);
            instance = obj;
        }
        return instance;
    }

    /// <summary>
    /// Encodes a mail action: mailId as field 1, the MailOp as field 2 and an optional
    /// GameThingInfo as nested field 3. MsgMailOpRsp below uses the identical layout, so the same
    /// bytes decode as either type.
    /// </summary>
    private static void Write(net.velmevel.proto.MsgMailOpReq obj, ProtoWriter dest)
    {
        if (!object.ReferenceEquals((object)obj.GetType(), (object)typeof(global::net.velmevel.proto.MsgMailOpReq)))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.MsgMailOpReq), obj.GetType());
        }
        int mailId = obj.mailId;
        // mailId is always written, even when it is 0; a value of 5 gives 08 05.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(mailId, dest);
        global::net.velmevel.proto.MailOp op = obj.op;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        // Each MailOp member is mapped to a fixed wire number here, so READ, ALREADY_READ and
        // RECV_ITEM go out as 0, 1 and 2 whatever their numeric values in the enum. Any other
        // value, such as one produced by casting an int, reaches ThrowEnumException. The field
        // header has already been written before the switch runs.
        switch (op)
        {
            case global::net.velmevel.proto.MailOp.MAIL_READ:
                global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                break;
            case global::net.velmevel.proto.MailOp.MAIL_CLAIM:
                global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                break;
            case global::net.velmevel.proto.MailOp.MAIL_DELETE:
                global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                break;
            default:
                global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, (object)op);
                break;
        }
        global::net.velmevel.proto.GameThingInfo thing = obj.thing;
        // The attached thing is optional: when it is null, field 3 is left out and only mailId and
        // op are on the wire.
        if (thing != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object)thing, dest);
            EvnoRia.Write(thing, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);
    }

    /// <summary>
    /// Reads mailId, op and thing, and keeps any other field as extension data. op is decoded
    /// through a switch table, so only 0, 1 and 2 are accepted.
    /// </summary>
    private static net.velmevel.proto.MsgMailOpReq Read(net.velmevel.proto.MsgMailOpReq instance, global::ProtoBuf.ProtoReader source)
    {
        // The decoded enum is staged in this local, declared outside the loop. Each field-2 entry
        // sets it from the switch before copying it to the instance.
        net.velmevel.proto.MailOp op = default(net.velmevel.proto.MailOp);
        int val;
        while ((val = source.ReadFieldHeader()) > 0)
        {
            switch (val)
            {
                case 1:
                    {
                        if (instance == null) { instance = new global::net.velmevel.proto.MsgMailOpReq(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                        int int32 = source.ReadInt32();
                        instance.mailId = int32;
                        continue;
                    }
                case 2:
                    {
                        if (instance == null) { instance = new global::net.velmevel.proto.MsgMailOpReq(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                        // Worked case: a varint 2 maps to RECV_ITEM. A 3 reaches the default
                        // branch, where ThrowEnumException raises an error and instance.op is not
                        // assigned.
                        int value = source.ReadInt32();
                        switch (value)
                        {
                            case 0:
                                op = global::net.velmevel.proto.MailOp.MAIL_READ;
                                break;
                            case 1:
                                op = global::net.velmevel.proto.MailOp.MAIL_CLAIM;
                                break;
                            case 2:
                                op = global::net.velmevel.proto.MailOp.MAIL_DELETE;
                                break;
                            default:
                                source.ThrowEnumException(typeof(net.velmevel.proto.MailOp), value);
                                break;
                        }
                        net.velmevel.proto.MailOp op2 = op;
                        instance.op = op2;
                        continue;
                    }
                case 3:
                    {
                        if (instance == null) { instance = new global::net.velmevel.proto.MsgMailOpReq(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                        // The existing thing is passed to the nested Read, so a repeated field 3
                        // fills the same object. A null result keeps the old reference.
                        global::net.velmevel.proto.GameThingInfo thing = instance.thing;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::net.velmevel.proto.GameThingInfo val2 = EvnoRia.Read(thing, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        global::net.velmevel.proto.GameThingInfo val3 = val2;
                        if (val3 != null) { instance.thing = val3; }
                        continue;
                    }
                default:
                    {
                        if (instance == null) { instance = new global::net.velmevel.proto.MsgMailOpReq(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                        source.AppendExtensionData(instance);
                        continue;
                    }
            }
        }
        // An input with no fields returns a new request with no field assigned by this method.
        if (instance == null) { instance = new global::net.velmevel.proto.MsgMailOpReq(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }

    /// <summary>
    /// Same encoding as the request writer: mailId as field 1, op as field 2 and an optional thing
    /// as field 3, then extension data.
    /// </summary>
    private static void Write(net.velmevel.proto.MsgMailOpRsp obj, ProtoWriter dest)
    {
        if (!object.ReferenceEquals((object)obj.GetType(), (object)typeof(global::net.velmevel.proto.MsgMailOpRsp)))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.MsgMailOpRsp), obj.GetType());
        }
        int mailId = obj.mailId;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(mailId, dest);
        global::net.velmevel.proto.MailOp op = obj.op;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        // These wire numbers must stay in step with the request tables and both Read switches, or
        // a value written by one would decode as a different member.
        switch (op)
        {
            case global::net.velmevel.proto.MailOp.MAIL_READ:
                global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                break;
            case global::net.velmevel.proto.MailOp.MAIL_CLAIM:
                global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                break;
            case global::net.velmevel.proto.MailOp.MAIL_DELETE:
                global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                break;
            default:
                global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, (object)op);
                break;
        }
        global::net.velmevel.proto.GameThingInfo thing = obj.thing;
        if (thing != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object)thing, dest);
            EvnoRia.Write(thing, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);
    }

    /// <summary>
    /// Reads a reply with the same field layout and the same op table as the request reader.
    /// </summary>
    private static net.velmevel.proto.MsgMailOpRsp Read(net.velmevel.proto.MsgMailOpRsp instance, global::ProtoBuf.ProtoReader source)
    {
        net.velmevel.proto.MailOp op = default(net.velmevel.proto.MailOp);
        int val;
        while ((val = source.ReadFieldHeader()) > 0)
        {
            switch (val)
            {
                case 1:
                    {
                        if (instance == null) { instance = new global::net.velmevel.proto.MsgMailOpRsp(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                        int int32 = source.ReadInt32();
                        instance.mailId = int32;
                        continue;
                    }
                case 2:
                    {
                        if (instance == null) { instance = new global::net.velmevel.proto.MsgMailOpRsp(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                        // Unlike mailId, which is stored as read, op passes through the switch.
                        // For example, 1 gives ALREADY_READ, and a negative number throws.
                        int value = source.ReadInt32();
                        switch (value)
                        {
                            case 0:
                                op = global::net.velmevel.proto.MailOp.MAIL_READ;
                                break;
                            case 1:
                                op = global::net.velmevel.proto.MailOp.MAIL_CLAIM;
                                break;
                            case 2:
                                op = global::net.velmevel.proto.MailOp.MAIL_DELETE;
                                break;
                            default:
                                source.ThrowEnumException(typeof(net.velmevel.proto.MailOp), value);
                                break;
                        }
                        net.velmevel.proto.MailOp op2 = op;
                        instance.op = op2;
                        continue;
                    }
                case 3:
                    {
                        if (instance == null) { instance = new global::net.velmevel.proto.MsgMailOpRsp(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                        // Field 3 is read into the current thing when one is already set, as in
                        // the request reader.
                        global::net.velmevel.proto.GameThingInfo thing = instance.thing;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::net.velmevel.proto.GameThingInfo val2 = EvnoRia.Read(thing, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        global::net.velmevel.proto.GameThingInfo val3 = val2;
                        if (val3 != null) { instance.thing = val3; }
                        continue;
                    }
                default:
                    {
                        if (instance == null) { instance = new global::net.velmevel.proto.MsgMailOpRsp(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                        source.AppendExtensionData(instance);
                        continue;
                    }
            }
        }
        // A reply with no fields at all still comes back as an object.
        if (instance == null) { instance = new global::net.velmevel.proto.MsgMailOpRsp(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }

    /// <summary>
    /// Writes three optional strings: toUserId as field 1, title as field 2 and text as field 3. A
    /// null string is left out, so a reader keeps its existing value for it. An empty string is
    /// written as a header plus a zero length byte; for example, an empty title gives 12 00.
    /// </summary>
    private static void Write(net.velmevel.proto.MsgMailSendReq obj, ProtoWriter dest)
    {
        if (!object.ReferenceEquals((object)obj.GetType(), (object)typeof(global::net.velmevel.proto.MsgMailSendReq)))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.MsgMailSendReq), obj.GetType());
        }
        string toUserId = obj.toUserId;
        if (toUserId != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(toUserId, dest);
        }
        string title = obj.title;
        if (title != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(title, dest);
        }
        string text = obj.text;
        if (text != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(text, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);
    }

    /// <summary>
    /// Assigns fields as they arrive, so wire order does not matter: text before toUserId still
    /// lands in the right fields. A repeated field keeps its last value.
    /// </summary>
    private static net.velmevel.proto.MsgMailSendReq Read(net.velmevel.proto.MsgMailSendReq instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (instance == null) { instance = new global::net.velmevel.proto.MsgMailSendReq(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                        string str = source.ReadString();
                        // Each string branch ignores a null result and keeps the earlier value.
                        if (str != null) { instance.toUserId = str; }
                        continue;
                    }
                case 2:
                    {
                        if (instance == null) { instance = new global::net.velmevel.proto.MsgMailSendReq(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                        string str = source.ReadString();
                        if (str != null) { instance.title = str; }
                        continue;
                    }
                case 3:
                    {
                        if (instance == null) { instance = new global::net.velmevel.proto.MsgMailSendReq(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                        string str = source.ReadString();
                        if (str != null) { instance.text = str; }
                        continue;
                    }
                default:
                    {
                        // Unknown fields of a send request are kept as extension data, as in the
                        // other readers.
                        if (instance == null) { instance = new global::net.velmevel.proto.MsgMailSendReq(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                        source.AppendExtensionData(instance);
                        continue;
                    }
            }
        }
        if (instance == null) { instance = new global::net.velmevel.proto.MsgMailSendReq(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }

    /// <summary>
    /// Encodes only the building type, as field 1, which is always present, followed by extension
    /// data.
    /// </summary>
    private static void Write(net.velmevel.proto.MsgManorBuildCancelReq obj, ProtoWriter dest)
    {
        if (!object.ReferenceEquals((object)obj.GetType(), (object)typeof(global::net.velmevel.proto.MsgManorBuildCancelReq)))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.MsgManorBuildCancelReq), obj.GetType());
        }
        global::net.velmevel.proto.BuildingType type = obj.type;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        // The fourteen BuildingType members map to wire numbers 0 to 13 in this switch. The
        // numbers are fixed here and in the Read table, so a new member needs a case in both;
        // without one, writing it throws. Example: FORGE is written as header 08 followed by 0B.
        switch (type)
        {
            case global::net.velmevel.proto.BuildingType.BUILDING_NONE:
                global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                break;
            case global::net.velmevel.proto.BuildingType.BUILDING_CASTLE:
                global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                break;
            case global::net.velmevel.proto.BuildingType.BUILDING_HEROTEMPLE:
                global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                break;
            case global::net.velmevel.proto.BuildingType.BUILDING_GEMMINE:
                global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                break;
            case global::net.velmevel.proto.BuildingType.BUILDING_TREASURE:
                global::ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                break;
            case global::net.velmevel.proto.BuildingType.BUILDING_FORTUNETELLER:
                global::ProtoBuf.ProtoWriter.WriteInt32(5, dest);
                break;
            case global::net.velmevel.proto.BuildingType.BUILDING_COURTYARD:
                global::ProtoBuf.ProtoWriter.WriteInt32(6, dest);
                break;
            case global::net.velmevel.proto.BuildingType.BUILDING_TOC:
                global::ProtoBuf.ProtoWriter.WriteInt32(7, dest);
                break;
            case global::net.velmevel.proto.BuildingType.BUILDING_DUNGEON:
                global::ProtoBuf.ProtoWriter.WriteInt32(8, dest);
                break;
            case global::net.velmevel.proto.BuildingType.BUILDING_EVENTAREA:
                global::ProtoBuf.ProtoWriter.WriteInt32(9, dest);
                break;
            case global::net.velmevel.proto.BuildingType.BUILDING_FORTRESS:
                global::ProtoBuf.ProtoWriter.WriteInt32(10, dest);
                break;
            case global::net.velmevel.proto.BuildingType.BUILDING_SHOP:
                global::ProtoBuf.ProtoWriter.WriteInt32(11, dest);
                break;
            case global::net.velmevel.proto.BuildingType.BUILDING_ALLIANCE:
                global::ProtoBuf.ProtoWriter.WriteInt32(12, dest);
                break;
            case global::net.velmevel.proto.BuildingType.BUILDING_END:
                global::ProtoBuf.ProtoWriter.WriteInt32(13, dest);
                break;
            default:
                global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, (object)type);
                break;
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);
    }

    /// <summary>
    /// Reads field 1 through the reverse table; a value of 14 or more, or a negative one, throws.
    /// </summary>
    private static net.velmevel.proto.MsgManorBuildCancelReq Read(net.velmevel.proto.MsgManorBuildCancelReq instance, global::ProtoBuf.ProtoReader source)
    {
        // If field 1 never appears, this local is never copied, and instance.type keeps the value
        // it had on entry or at construction.
        net.velmevel.proto.BuildingType type = default(net.velmevel.proto.BuildingType);
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (instance == null)
                        {
                            global::net.velmevel.proto.MsgManorBuildCancelReq obj = new global::net.velmevel.proto.MsgManorBuildCancelReq();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                            instance = obj;
                        }
                        // Worked case: the wire value 7 selects WORKSHOP, which is then stored on
                        // the instance; a later field-1 entry would overwrite it.
                        int num2 = source.ReadInt32();
                        switch (num2)
                        {
                            case 0:
                                type = global::net.velmevel.proto.BuildingType.BUILDING_NONE;
                                break;
                            case 1:
                                type = global::net.velmevel.proto.BuildingType.BUILDING_CASTLE;
                                break;
                            case 2:
                                type = global::net.velmevel.proto.BuildingType.BUILDING_HEROTEMPLE;
                                break;
                            case 3:
                                type = global::net.velmevel.proto.BuildingType.BUILDING_GEMMINE;
                                break;
                            case 4:
                                type = global::net.velmevel.proto.BuildingType.BUILDING_TREASURE;
                                break;
                            case 5:
                                type = global::net.velmevel.proto.BuildingType.BUILDING_FORTUNETELLER;
                                break;
                            case 6:
                                type = global::net.velmevel.proto.BuildingType.BUILDING_COURTYARD;
                                break;
                            case 7:
                                type = global::net.velmevel.proto.BuildingType.BUILDING_TOC;
                                break;
                            case 8:
                                type = global::net.velmevel.proto.BuildingType.BUILDING_DUNGEON;
                                break;
                            case 9:
                                type = global::net.velmevel.proto.BuildingType.BUILDING_EVENTAREA;
                                break;
                            case 10:
                                type = global::net.velmevel.proto.BuildingType.BUILDING_FORTRESS;
                                break;
                            case 11:
                                type = global::net.velmevel.proto.BuildingType.BUILDING_SHOP;
                                break;
                            case 12:
                                type = global::net.velmevel.proto.BuildingType.BUILDING_ALLIANCE;
                                break;
                            case 13:
                                type = global::net.velmevel.proto.BuildingType.BUILDING_END;
                                break;
                            default:
                                // ThrowEnumException raises an error here, so an unknown building
                                // number never reaches instance.type.
                                source.ThrowEnumException(typeof(net.velmevel.proto.BuildingType), num2);
                                break;
                        }
                        net.velmevel.proto.BuildingType type2 = type;
                        instance.type = type2;
                        continue;
                    }
                default:
                    {
                        // Any field other than 1 goes to extension data, so it survives a
                        // read-then-write round trip.
                        if (instance == null)
                        {
                            global::net.velmevel.proto.MsgManorBuildCancelReq obj2 = new global::net.velmevel.proto.MsgManorBuildCancelReq();
                            global::ProtoBuf.ProtoReader.NoteObject(obj2, source);
                            instance = obj2;
                        }
                        source.AppendExtensionData(instance);
                        continue;
                    }
            }
        }
        // A cancel request with no fields becomes a new object with its type left as constructed.
        if (instance == null)
        {
            global::net.velmevel.proto.MsgManorBuildCancelReq obj = new global::net.velmevel.proto.MsgManorBuildCancelReq();
            global::ProtoBuf.ProtoReader.NoteObject(obj, source);
            instance = obj;
        }
        return instance;
    }
}
