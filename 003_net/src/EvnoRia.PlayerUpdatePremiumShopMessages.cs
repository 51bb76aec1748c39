/*
 * Serializes and deserializes protobuf messages for player, premium shop, envelope and reset
 * message types, with static Write and Read overloads chosen by the message type. Each Write
 * checks the exact runtime type, writes each set field as a header followed by its value in
 * field-number order, and then writes back any unknown fields stored on the object. Each Read
 * loops over field headers until the reader reports the end. It creates the target object on first
 * need, registers it with NoteObject, and stores unrecognized fields as extension data so a
 * read-then-write round trip keeps them. Nested messages are framed by StartSubItem/EndSubItem
 * token pairs, which must wrap the nested Read or Write call.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class EvnoRia : TypeModel {   private static net.velmevel.proto.MsgPlayerSetNameReq Read(net.velmevel.proto.MsgPlayerSetNameReq instance, ProtoBuf.ProtoReader source)
    {
        // num receives the field number from each header; ReadFieldHeader returns 0 once the
        // current message or sub-item has no bytes left, which ends the loop.
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                // Field 1 is the name string. The object is built here only when the caller passed
                // null, so a caller-supplied instance is filled in rather than replaced.
                case 1:
                    if (instance == null)
                    {
                        instance = new net.velmevel.proto.MsgPlayerSetNameReq();
                        // NoteObject registers the new object with the reader immediately after
                        // construction, before any of its fields are read.
                        ProtoReader.NoteObject(instance, source);
                    }
                    string str1 = source.ReadString();
                    // Assigned only when non-null, so a null from the reader leaves any existing
                    // name in place.
                    if (str1 != null) instance.name = str1;
                    // break leaves only the switch; the while loop goes on to the next header.
                    break;
                // Any field number other than 1 is unknown to this type and is kept rather than
                // dropped.
                default:
                    {
                        if (instance == null)
                        {
                            instance = new net.velmevel.proto.MsgPlayerSetNameReq();
                            ProtoReader.NoteObject(instance, source);
                        }
                        // AppendExtensionData copies the unknown field's raw bytes into the
                        // object's extension storage; ProtoWriter.AppendExtensionData writes them
                        // back when the object is serialized, so fields this code does not know
                        // survive a round trip.
                        source.AppendExtensionData(instance);
                        continue;
                    }
            }
        // Reached with a null instance only when no field appeared at all, e.g. a zero-length
        // payload; a default object is still created, so the method never returns null.
        if (instance == null)
        {
            instance = new net.velmevel.proto.MsgPlayerSetNameReq();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }       private static void Write(net.velmevel.proto.MsgPlayerSetNameRsp instance, ProtoBuf.ProtoWriter dest)
    {
        // Exact-type check: an instance of a subclass makes ThrowUnexpectedSubtype throw, because
        // this writer knows only the fields of MsgPlayerSetNameRsp itself.
        if (instance.GetType() != typeof(net.velmevel.proto.MsgPlayerSetNameRsp)) ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgPlayerSetNameRsp), instance.GetType());
        string name = instance.name;
        // A null name writes nothing for field 1, while an empty string still writes the header
        // and a zero length (0A 00).
        if (name != null)
        {
            // Field 1 with WireType.String is length-delimited. The tag byte is 0x0A (1 << 3 | 2),
            // followed by the UTF-8 byte count and then the bytes; "abc" becomes 0A 03 61 62 63.
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(name, dest);
        }
        // Extension data goes after the known fields, so unknown fields captured on read come out
        // at the end of the message.
        ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
    }       private static net.velmevel.proto.MsgPlayerSetNameRsp Read(net.velmevel.proto.MsgPlayerSetNameRsp instance, ProtoBuf.ProtoReader source)
    {
        int num;
        // Same loop as the request reader: field 1 is the name, and everything else goes to
        // extension data.
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    if (instance == null)
                    {
                        instance = new net.velmevel.proto.MsgPlayerSetNameRsp();
                        ProtoReader.NoteObject(instance, source);
                    }
                    string str1 = source.ReadString();
                    // When field 1 appears twice, the second string overwrites the first; the last
                    // value wins.
                    if (str1 != null) instance.name = str1;
                    break;
                default:
                    {
                        if (instance == null)
                        {
                            instance = new net.velmevel.proto.MsgPlayerSetNameRsp();
                            ProtoReader.NoteObject(instance, source);
                        }
                        source.AppendExtensionData(instance);
                        continue;
                    }
            }
        // An empty message still yields a new MsgPlayerSetNameRsp instead of null.
        if (instance == null)
        {
            instance = new net.velmevel.proto.MsgPlayerSetNameRsp();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }       private static void Write(net.velmevel.proto.MsgPlayerUpdateIconReq instance, ProtoBuf.ProtoWriter dest)
    {
        // Only exact MsgPlayerUpdateIconReq instances are accepted; subclasses throw.
        if (instance.GetType() != typeof(net.velmevel.proto.MsgPlayerUpdateIconReq)) ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgPlayerUpdateIconReq), instance.GetType());
        string iconStr = instance.iconStr;
        // iconStr is optional on the wire: null omits field 1 completely.
        if (iconStr != null)
        {
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(iconStr, dest);
        }
        ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
    }       private static net.velmevel.proto.MsgPlayerUpdateIconReq Read(net.velmevel.proto.MsgPlayerUpdateIconReq instance, ProtoBuf.ProtoReader source)
    {
        int num;
        // Loop ends when ReadFieldHeader returns 0 at the end of the message or enclosing
        // sub-item.
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    if (instance == null)
                    {
                        instance = new net.velmevel.proto.MsgPlayerUpdateIconReq();
                        ProtoReader.NoteObject(instance, source);
                    }
                    string str1 = source.ReadString();
                    // The null guard keeps a previously set iconStr if the reader yields null.
                    if (str1 != null) instance.iconStr = str1;
                    break;
                default:
                    {
                        if (instance == null)
                        {
                            instance = new net.velmevel.proto.MsgPlayerUpdateIconReq();
                            ProtoReader.NoteObject(instance, source);
                        }
                        // Unknown fields are stored on the instance so that writing it again
                        // reproduces them.
                        source.AppendExtensionData(instance);
                        continue;
                    }
            }
        // An empty payload with no caller instance still returns a default object.
        if (instance == null)
        {
            instance = new net.velmevel.proto.MsgPlayerUpdateIconReq();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }       private static void Write(net.velmevel.proto.MsgPlayerUpdateIconRsp instance, ProtoBuf.ProtoWriter dest)
    {
        // Exact runtime type is required before any bytes are written.
        if (instance.GetType() != typeof(net.velmevel.proto.MsgPlayerUpdateIconRsp)) ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgPlayerUpdateIconRsp), instance.GetType());
        string iconStr = instance.iconStr;
        if (iconStr != null)
        {
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            // WriteString emits the length prefix and then the UTF-8 bytes of iconStr.
            ProtoWriter.WriteString(iconStr, dest);
        }
        ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
    }       private static net.velmevel.proto.MsgPlayerUpdateIconRsp Read(net.velmevel.proto.MsgPlayerUpdateIconRsp instance, ProtoBuf.ProtoReader source)
    {
        // Mirrors the request reader; only the target type differs.
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    if (instance == null)
                    {
                        instance = new net.velmevel.proto.MsgPlayerUpdateIconRsp();
                        ProtoReader.NoteObject(instance, source);
                    }
                    string str1 = source.ReadString();
                    // Assigned only for a non-null result, so an existing value is never cleared
                    // to null here.
                    if (str1 != null) instance.iconStr = str1;
                    break;
                default:
                    {
                        if (instance == null)
                        {
                            instance = new net.velmevel.proto.MsgPlayerUpdateIconRsp();
                            ProtoReader.NoteObject(instance, source);
                        }
                        // Any field other than 1 is kept as extension data.
                        source.AppendExtensionData(instance);
                        continue;
                    }
            }
        // A default instance is created when the stream held no fields.
        if (instance == null)
        {
            instance = new net.velmevel.proto.MsgPlayerUpdateIconRsp();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }       private static void Write(net.velmevel.proto.MsgPlayerUpdateTimeZoneReq instance, ProtoBuf.ProtoWriter dest)
    {
        // Exact-type guard, as in the other writers.
        if (instance.GetType() != typeof(net.velmevel.proto.MsgPlayerUpdateTimeZoneReq)) ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgPlayerUpdateTimeZoneReq), instance.GetType());
        int timeZone = instance.timeZone;
        // The int field has no null or specified check, so field 1 is always written, even for 0
        // (bytes 08 00).
        ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        // WriteInt32 with WireType.Variant uses plain varint encoding. 8 encodes as 08 08, while a
        // negative value such as -5 is sign-extended to 64 bits and takes 10 value bytes, 11 with
        // the tag.
        ProtoWriter.WriteInt32(timeZone, dest);
        ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
    }       private static net.velmevel.proto.MsgPlayerUpdateTimeZoneReq Read(net.velmevel.proto.MsgPlayerUpdateTimeZoneReq instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    if (instance == null)
                    {
                        instance = new net.velmevel.proto.MsgPlayerUpdateTimeZoneReq();
                        ProtoReader.NoteObject(instance, source);
                    }
                    // ReadInt32 decodes the varint back to a 32-bit value; a repeated field 1
                    // overwrites the earlier value.
                    instance.timeZone = source.ReadInt32();
                    break;
                default:
                    {
                        if (instance == null)
                        {
                            instance = new net.velmevel.proto.MsgPlayerUpdateTimeZoneReq();
                            ProtoReader.NoteObject(instance, source);
                        }
                        // Unknown fields, including any sent by a newer peer, are preserved here.
                        source.AppendExtensionData(instance);
                        continue;
                    }
            }
        // With no fields present, timeZone keeps its default on the new object.
        if (instance == null)
        {
            instance = new net.velmevel.proto.MsgPlayerUpdateTimeZoneReq();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }       private static void Write(net.velmevel.proto.MsgPlayerUpdateTimeZoneRsp instance, ProtoBuf.ProtoWriter dest)
    {
        // Same exact-type rule as the request writer.
        if (instance.GetType() != typeof(net.velmevel.proto.MsgPlayerUpdateTimeZoneRsp)) ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgPlayerUpdateTimeZoneRsp), instance.GetType());
        int timeZone = instance.timeZone;
        ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        // Written unconditionally, so a zero timeZone is still sent explicitly rather than left
        // absent.
        ProtoWriter.WriteInt32(timeZone, dest);
        ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
    }       private static net.velmevel.proto.MsgPlayerUpdateTimeZoneRsp Read(net.velmevel.proto.MsgPlayerUpdateTimeZoneRsp instance, ProtoBuf.ProtoReader source)
    {
        // Reads until the end of the message; only field 1 is known.
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    if (instance == null)
                    {
                        instance = new net.velmevel.proto.MsgPlayerUpdateTimeZoneRsp();
                        ProtoReader.NoteObject(instance, source);
                    }
                    // Last occurrence wins if field 1 is repeated.
                    instance.timeZone = source.ReadInt32();
                    break;
                default:
                    {
                        if (instance == null)
                        {
                            instance = new net.velmevel.proto.MsgPlayerUpdateTimeZoneRsp();
                            ProtoReader.NoteObject(instance, source);
                        }
                        // Extension data keeps unrecognized fields for the next write.
                        source.AppendExtensionData(instance);
                        continue;
                    }
            }
        // Guarantees a non-null result for an empty message.
        if (instance == null)
        {
            instance = new net.velmevel.proto.MsgPlayerUpdateTimeZoneRsp();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }       private static void Write(net.velmevel.proto.MsgPreCalcResponse instance, ProtoBuf.ProtoWriter dest)
    {
        // Rejects any runtime type other than MsgPreCalcResponse itself.
        if (instance.GetType() != typeof(net.velmevel.proto.MsgPreCalcResponse)) ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgPreCalcResponse), instance.GetType());
        string id = instance.id;
        // A null id leaves field 1 out; the reader then leaves id at whatever the target object
        // holds.
        if (id != null)
        {
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(id, dest);
        }
        ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
    }       private static net.velmevel.proto.MsgPreCalcResponse Read(net.velmevel.proto.MsgPreCalcResponse instance, ProtoBuf.ProtoReader source)
    {
        // Field loop as in the other readers; ReadFieldHeader returning 0 ends it.
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    if (instance == null)
                    {
                        instance = new net.velmevel.proto.MsgPreCalcResponse();
                        ProtoReader.NoteObject(instance, source);
                    }
                    string str1 = source.ReadString();
                    // Only a non-null string replaces id.
                    if (str1 != null) instance.id = str1;
                    break;
                default:
                    {
                        if (instance == null)
                        {
                            instance = new net.velmevel.proto.MsgPreCalcResponse();
                            ProtoReader.NoteObject(instance, source);
                        }
                        // Any other field number is stored as extension data.
                        source.AppendExtensionData(instance);
                        continue;
                    }
            }
        // An empty payload yields a fresh default object.
        if (instance == null)
        {
            instance = new net.velmevel.proto.MsgPreCalcResponse();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }       private static void Write(net.velmevel.proto.MsgPremiumShopBuyReq instance, ProtoBuf.ProtoWriter dest)
    {
        // Exact-type guard before writing packageId.
        if (instance.GetType() != typeof(net.velmevel.proto.MsgPremiumShopBuyReq)) ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgPremiumShopBuyReq), instance.GetType());
        string packageId = instance.packageId;
        // packageId is written only when non-null; an empty string still produces 0A 00.
        if (packageId != null)
        {
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(packageId, dest);
        }
        ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
    }       private static net.velmevel.proto.MsgPremiumShopBuyReq Read(net.velmevel.proto.MsgPremiumShopBuyReq instance, ProtoBuf.ProtoReader source)
    {
        // Reads packageId from field 1 and keeps every other field as extension data.
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    if (instance == null)
                    {
                        instance = new net.velmevel.proto.MsgPremiumShopBuyReq();
                        ProtoReader.NoteObject(instance, source);
                    }
                    string str1 = source.ReadString();
                    // Null results leave the current packageId untouched.
                    if (str1 != null) instance.packageId = str1;
                    break;
                default:
                    {
                        if (instance == null)
                        {
                            instance = new net.velmevel.proto.MsgPremiumShopBuyReq();
                            ProtoReader.NoteObject(instance, source);
                        }
                        // Unknown fields are kept for round-tripping.
                        source.AppendExtensionData(instance);
                        continue;
                    }
            }
        // Never returns null, even when nothing was read.
        if (instance == null)
        {
            instance = new net.velmevel.proto.MsgPremiumShopBuyReq();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }       private static void Write(net.velmevel.proto.MsgPremiumShopBuyRsp instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(net.velmevel.proto.MsgPremiumShopBuyRsp)) ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgPremiumShopBuyRsp), instance.GetType());
        net.velmevel.proto.PremiumBuyInfo info = instance.info;
        // A null info omits field 1, so the reader leaves info as it was on the target.
        if (info != null)
        {
            // A nested message is written with WireType.String because it is sent as a
            // length-prefixed block of its own fields.
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            // StartSubItem opens a slot for the length, and EndSubItem with the same token fills
            // in the length once the nested Write has produced its bytes. Each token must be ended
            // exactly once, and inner sub-items must be ended before outer ones.
            SubItemToken token = ProtoWriter.StartSubItem(info, dest);
            // Overload resolution selects the PremiumBuyInfo Write, which produces the nested
            // fields.
            Write(info, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
    }       private static net.velmevel.proto.MsgPremiumShopBuyRsp Read(net.velmevel.proto.MsgPremiumShopBuyRsp instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    if (instance == null)
                    {
                        instance = new net.velmevel.proto.MsgPremiumShopBuyRsp();
                        ProtoReader.NoteObject(instance, source);
                    }
                    // The current info, possibly null, is passed to the nested Read so that a
                    // repeated field 1 can be merged into the object already there, as protobuf
                    // specifies for embedded messages.
                    net.velmevel.proto.PremiumBuyInfo info1 = instance.info;
                    // StartSubItem reads the length prefix and limits the reader to that many
                    // bytes, so the nested ReadFieldHeader returns 0 at the sub-message end
                    // instead of running into the outer fields.
                    SubItemToken token1 = ProtoReader.StartSubItem(source);
                    net.velmevel.proto.PremiumBuyInfo info2 = Read(info1, source);
                    // EndSubItem restores the outer limit. It must pair with token1, or the
                    // following outer fields would be read under the wrong bounds.
                    ProtoReader.EndSubItem(token1, source);
                    net.velmevel.proto.PremiumBuyInfo info3 = info2;
                    // Assigned only when the nested Read returned an object.
                    if (info3 != null) instance.info = info3;
                    break;
                default:
                    {
                        if (instance == null)
                        {
                            instance = new net.velmevel.proto.MsgPremiumShopBuyRsp();
                            ProtoReader.NoteObject(instance, source);
                        }
                        // Unknown fields of the response are stored, not discarded.
                        source.AppendExtensionData(instance);
                        continue;
                    }
            }
        // An empty message produces a default MsgPremiumShopBuyRsp.
        if (instance == null)
        {
            instance = new net.velmevel.proto.MsgPremiumShopBuyRsp();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }       private static void Write(net.velmevel.proto.MsgPremiumShopConfirmReq instance, ProtoBuf.ProtoWriter dest)
    {
        // Only exact MsgPremiumShopConfirmReq instances may be written.
        if (instance.GetType() != typeof(net.velmevel.proto.MsgPremiumShopConfirmReq)) ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgPremiumShopConfirmReq), instance.GetType());
        string packageId = instance.packageId;
        if (packageId != null)
        {
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(packageId, dest);
        }
        // developmentModeSpecified, not the bool's value, decides whether field 2 exists on the
        // wire. With Specified true and developmentMode false the bytes are 10 00; with Specified
        // false nothing is written, whatever the value.
        if (instance.developmentModeSpecified)
        {
            bool developmentMode = instance.developmentMode;
            // Tag 0x10 is field 2 (2 << 3) with varint wire type 0; WriteBoolean then writes 01 or
            // 00.
            ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteBoolean(developmentMode, dest);
        }
        ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
    }       private static net.velmevel.proto.MsgPremiumShopConfirmReq Read(net.velmevel.proto.MsgPremiumShopConfirmReq instance, ProtoBuf.ProtoReader source)
    {
        int num;
        // Two known fields here: packageId as 1 and developmentMode as 2.
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    if (instance == null)
                    {
                        instance = new net.velmevel.proto.MsgPremiumShopConfirmReq();
                        ProtoReader.NoteObject(instance, source);
                    }
                    string str1 = source.ReadString();
                    if (str1 != null) instance.packageId = str1;
                    // continue and break have the same effect inside this loop; both go on to the
                    // next header.
                    continue;
                case 2:
                    if (instance == null)
                    {
                        instance = new net.velmevel.proto.MsgPremiumShopConfirmReq();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.developmentMode = source.ReadBoolean();
                    // Setting the flag means a later Write emits field 2 again. When field 2 is
                    // absent, the flag keeps whatever the target object already had.
                    instance.developmentModeSpecified = true;
                    continue;
                default:
                    {
                        if (instance == null)
                        {
                            instance = new net.velmevel.proto.MsgPremiumShopConfirmReq();
                            ProtoReader.NoteObject(instance, source);
                        }
                        // Any field other than 1 or 2 goes to extension data.
                        source.AppendExtensionData(instance);
                        continue;
                    }
            }
        // With no fields, a default object is returned, with developmentModeSpecified left at the
        // new object's initial value.
        if (instance == null)
        {
            instance = new net.velmevel.proto.MsgPremiumShopConfirmReq();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }       private static void Write(net.velmevel.proto.MsgPremiumShopPreBuyReq instance, ProtoBuf.ProtoWriter dest)
    {
        // Exact-type check, as for the other requests.
        if (instance.GetType() != typeof(net.velmevel.proto.MsgPremiumShopPreBuyReq)) ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgPremiumShopPreBuyReq), instance.GetType());
        string packageId = instance.packageId;
        // Null packageId means field 1 is left out.
        if (packageId != null)
        {
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(packageId, dest);
        }
        ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
    }       private static net.velmevel.proto.MsgPremiumShopPreBuyReq Read(net.velmevel.proto.MsgPremiumShopPreBuyReq instance, ProtoBuf.ProtoReader source)
    {
        int num;
        // Reads until ReadFieldHeader returns 0.
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    if (instance == null)
                    {
                        instance = new net.velmevel.proto.MsgPremiumShopPreBuyReq();
                        ProtoReader.NoteObject(instance, source);
                    }
                    string str1 = source.ReadString();
                    // A null result never overwrites an existing packageId.
                    if (str1 != null) instance.packageId = str1;
                    break;
                default:
                    {
                        if (instance == null)
                        {
                            instance = new net.velmevel.proto.MsgPremiumShopPreBuyReq();
                            ProtoReader.NoteObject(instance, source);
                        }
                        // Unrecognized fields are kept for re-serialization.
                        source.AppendExtensionData(instance);
                        continue;
                    }
            }
        // Returns a default instance for an empty message.
        if (instance == null)
        {
            instance = new net.velmevel.proto.MsgPremiumShopPreBuyReq();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }       private static void Write(net.velmevel.proto.MsgPremiumShopUpdateRsp instance, ProtoBuf.ProtoWriter dest)
    {
        // Subclass instances are refused before any record is written.
        if (instance.GetType() != typeof(net.velmevel.proto.MsgPremiumShopUpdateRsp)) ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgPremiumShopUpdateRsp), instance.GetType());
        List<net.velmevel.proto.PremiumRecord> records = instance.records;
        // A null list writes nothing, and an empty list also writes nothing, so both look the same
        // on the wire.
        if (records != null)
        {
            // An explicit enumerator with try/finally is the form foreach takes. The List
            // enumerator throws InvalidOperationException if records is changed while it is being
            // written.
            List<net.velmevel.proto.PremiumRecord>.Enumerator enumerator = records.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    net.velmevel.proto.PremiumRecord current = enumerator.Current;
                    // Each record gets its own field-1 header and length prefix, because repeated
                    // messages are never packed. Two records therefore produce two separate
                    // field-1 entries.
                    ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                    SubItemToken token = ProtoWriter.StartSubItem(current, dest);
                    // Overload resolution selects the PremiumRecord Write for each element's
                    // nested fields.
                    Write(current, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
            finally
            {
                enumerator.Dispose();
            }
        }
        ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
    }       private static net.velmevel.proto.MsgPremiumShopUpdateRsp Read(net.velmevel.proto.MsgPremiumShopUpdateRsp instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    if (instance == null)
                    {
                        instance = new net.velmevel.proto.MsgPremiumShopUpdateRsp();
                        ProtoReader.NoteObject(instance, source);
                    }
                    List<net.velmevel.proto.PremiumRecord> records = instance.records;
                    if (records == null) records = new List<net.velmevel.proto.PremiumRecord>();
                    // The field number is saved so that the following TryReadFieldHeader accepts
                    // only further field-1 entries.
                    int fieldNumber = source.FieldNumber;
                    // The outer loop has already consumed the first element's header, so the
                    // do-while body runs at least once before checking for another.
                    do
                    {
                        List<net.velmevel.proto.PremiumRecord> record = records;
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        // null is passed, so each element is read into a fresh PremiumRecord
                        // rather than merged into an earlier one.
                        net.velmevel.proto.PremiumRecord item = Read((net.velmevel.proto.PremiumRecord)null, source);
                        ProtoReader.EndSubItem(token, source);
                        record.Add(item);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    break;
                default:
                    {
                        if (instance == null)
                        {
                            instance = new net.velmevel.proto.MsgPremiumShopUpdateRsp();
                            ProtoReader.NoteObject(instance, source);
                        }
                        // Other field numbers are kept as extension data.
                        source.AppendExtensionData(instance);
                        continue;
                    }
            }
        // An empty message still returns a non-null object.
        if (instance == null)
        {
            instance = new net.velmevel.proto.MsgPremiumShopUpdateRsp();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }       private static void Write(net.velmevel.proto.MsgProto instance, ProtoBuf.ProtoWriter dest)
    {
        // Only exact MsgProto instances are written; subclasses throw.
        if (instance.GetType() != typeof(net.velmevel.proto.MsgProto)) ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgProto), instance.GetType());
        // header is written as field 1 before body as field 2, and either is skipped when null.
        net.velmevel.proto.MessageHeader header = instance.header;
        if (header != null)
        {
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(header, dest);
            Write(header, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        net.velmevel.proto.MessageBody body = instance.body;
        if (body != null)
        {
            // Tag 0x12 is field 2 with the length-delimited wire type, the same framing used for
            // header.
            ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(body, dest);
            // Overload resolution selects the MessageBody Write for the nested fields.
            Write(body, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
    }       private static net.velmevel.proto.MsgProto Read(net.velmevel.proto.MsgProto instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    if (instance == null)
                    {
                        instance = new net.velmevel.proto.MsgProto();
                        ProtoReader.NoteObject(instance, source);
                    }
                    // The existing header is handed to the nested Read so that a repeated field 1
                    // merges into it instead of discarding it.
                    net.velmevel.proto.MessageHeader header1 = instance.header;
                    SubItemToken token1 = ProtoReader.StartSubItem(source);
                    net.velmevel.proto.MessageHeader header2 = Read(header1, source);
                    ProtoReader.EndSubItem(token1, source);
                    net.velmevel.proto.MessageHeader header3 = header2;
                    if (header3 != null) instance.header = header3;
                    // continue goes on to the next header, so header and body may appear in either
                    // order or more than once.
                    continue;
                case 2:
                    if (instance == null)
                    {
                        instance = new net.velmevel.proto.MsgProto();
                        ProtoReader.NoteObject(instance, source);
                    }
                    net.velmevel.proto.MessageBody body1 = instance.body;
                    // token1 is declared in the case 1 section; all switch sections share one
                    // scope in C#, so case 2 assigns that same variable rather than declaring a
                    // new one.
                    token1 = ProtoReader.StartSubItem(source);
                    net.velmevel.proto.MessageBody body2 = Read(body1, source);
                    ProtoReader.EndSubItem(token1, source);
                    net.velmevel.proto.MessageBody body3 = body2;
                    // body is replaced only when the nested Read returned an object.
                    if (body3 != null) instance.body = body3;
                    continue;
                default:
                    {
                        if (instance == null)
                        {
                            instance = new net.velmevel.proto.MsgProto();
                            ProtoReader.NoteObject(instance, source);
                        }
                        // Unknown envelope fields are preserved on the instance.
                        source.AppendExtensionData(instance);
                        continue;
                    }
            }
        // An empty envelope gives a MsgProto with neither header nor body set by this reader.
        if (instance == null)
        {
            instance = new net.velmevel.proto.MsgProto();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }       private static void Write(net.velmevel.proto.MsgPveResetReq instance, ProtoBuf.ProtoWriter dest)
    {
        // Exact-type guard before writing id.
        if (instance.GetType() != typeof(net.velmevel.proto.MsgPveResetReq)) ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgPveResetReq), instance.GetType());
        string id = instance.id;
        // A null id omits field 1.
        if (id != null)
        {
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(id, dest);
        }
        ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
    }       private static net.velmevel.proto.MsgPveResetReq Read(net.velmevel.proto.MsgPveResetReq instance, ProtoBuf.ProtoReader source)
    {
        // Field loop ends when ReadFieldHeader returns 0 at the end of the message.
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    if (instance == null)
                    {
                        instance = new net.velmevel.proto.MsgPveResetReq();
                        ProtoReader.NoteObject(instance, source);
                    }
                    string str1 = source.ReadString();
                    // A non-null string replaces id; the last field 1 wins.
                    if (str1 != null) instance.id = str1;
                    break;
                default:
                    {
                        if (instance == null)
                        {
                            instance = new net.velmevel.proto.MsgPveResetReq();
                            ProtoReader.NoteObject(instance, source);
                        }
                        // Any other field number is stored as extension data for a later write.
                        source.AppendExtensionData(instance);
                        continue;
                    }
            }
        // A payload with no fields still produces a default MsgPveResetReq, so callers never
        // receive null.
        if (instance == null)
        {
            instance = new net.velmevel.proto.MsgPveResetReq();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
  }
