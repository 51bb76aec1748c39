/*
 * Hand-written protobuf-net readers and writers for several message types and one enum, as
 * overloads on this TypeModel subclass. Each writer first rejects any runtime subtype, then emits
 * its known fields in field-number order, skips null strings and null sub-messages, and finally
 * appends any unknown fields kept from an earlier read so they survive a round trip. Each reader
 * loops over field headers until the reader reports zero. It creates the target object only when
 * it needs one, registers it with the reader, assigns known fields and stores unknown ones as
 * extension data. The enum reader accepts only an explicit list of numeric values and throws on
 * anything else.
 */
using System;
using ProtoBuf;

public sealed partial class EvnoRia : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Converts a varint on the wire into a MessageId, accepting only the values listed in the
    /// switch. The incoming value parameter is never read; the result depends only on the stream.
    /// For example, a raw 301 matches its case and returns (MessageId)301, while a raw 5 or 300 has
    /// no case and goes to the default branch, which throws. A plain cast would let unlisted
    /// numbers through as undefined enum values; the switch rejects them instead.
    /// </summary>
    private static net.velmevel.proto.MessageId Read(net.velmevel.proto.MessageId value, ProtoReader reader)
    {
        // Gives the local a definite value so the method compiles. Every listed case overwrites it
        // before the return.
        var _value = default(net.velmevel.proto.MessageId);
        // Reads the field body as a signed 32-bit varint, so every case label must fit in an int.
        int raw = reader.ReadInt32();
        switch(raw)
        {
        // Case labels run in ascending order in clustered ranges. A new MessageId member needs its
        // own case here; without one, reading that value throws even though the enum defines it.
        case 3:
            _value = (net.velmevel.proto.MessageId)3;
        break;
        case 4:
            _value = (net.velmevel.proto.MessageId)4;
        break;
        case 7:
            _value = (net.velmevel.proto.MessageId)7;
        break;
        case 8:
            _value = (net.velmevel.proto.MessageId)8;
        break;
        case 11:
            _value = (net.velmevel.proto.MessageId)11;
        break;
        case 12:
            _value = (net.velmevel.proto.MessageId)12;
        break;
        case 25:
            _value = (net.velmevel.proto.MessageId)25;
        break;
        case 26:
            _value = (net.velmevel.proto.MessageId)26;
        break;
        case 51:
            _value = (net.velmevel.proto.MessageId)51;
        break;
        case 52:
            _value = (net.velmevel.proto.MessageId)52;
        break;
        case 53:
            _value = (net.velmevel.proto.MessageId)53;
        break;
        case 54:
            _value = (net.velmevel.proto.MessageId)54;
        break;
        case 70:
            _value = (net.velmevel.proto.MessageId)70;
        break;
        case 71:
            _value = (net.velmevel.proto.MessageId)71;
        break;
        case 72:
            _value = (net.velmevel.proto.MessageId)72;
        break;
        case 73:
            _value = (net.velmevel.proto.MessageId)73;
        break;
        case 74:
            _value = (net.velmevel.proto.MessageId)74;
        break;
        case 75:
            _value = (net.velmevel.proto.MessageId)75;
        break;
        case 99:
            _value = (net.velmevel.proto.MessageId)99;
        break;
        case 301:
            _value = (net.velmevel.proto.MessageId)301;
        break;
        case 302:
            _value = (net.velmevel.proto.MessageId)302;
        break;
        case 303:
            _value = (net.velmevel.proto.MessageId)303;
        break;
        case 311:
            _value = (net.velmevel.proto.MessageId)311;
        break;
        case 312:
            _value = (net.velmevel.proto.MessageId)312;
        break;
        case 403:
            _value = (net.velmevel.proto.MessageId)403;
        break;
        case 404:
            _value = (net.velmevel.proto.MessageId)404;
        break;
        case 405:
            _value = (net.velmevel.proto.MessageId)405;
        break;
        case 407:
            _value = (net.velmevel.proto.MessageId)407;
        break;
        case 409:
            _value = (net.velmevel.proto.MessageId)409;
        break;
        case 410:
            _value = (net.velmevel.proto.MessageId)410;
        break;
        case 417:
            _value = (net.velmevel.proto.MessageId)417;
        break;
        case 418:
            _value = (net.velmevel.proto.MessageId)418;
        break;
        case 430:
            _value = (net.velmevel.proto.MessageId)430;
        break;
        case 801:
            _value = (net.velmevel.proto.MessageId)801;
        break;
        case 802:
            _value = (net.velmevel.proto.MessageId)802;
        break;
        case 803:
            _value = (net.velmevel.proto.MessageId)803;
        break;
        case 806:
            _value = (net.velmevel.proto.MessageId)806;
        break;
        case 807:
            _value = (net.velmevel.proto.MessageId)807;
        break;
        case 808:
            _value = (net.velmevel.proto.MessageId)808;
        break;
        case 811:
            _value = (net.velmevel.proto.MessageId)811;
        break;
        case 812:
            _value = (net.velmevel.proto.MessageId)812;
        break;
        case 813:
            _value = (net.velmevel.proto.MessageId)813;
        break;
        case 814:
            _value = (net.velmevel.proto.MessageId)814;
        break;
        case 815:
            _value = (net.velmevel.proto.MessageId)815;
        break;
        case 816:
            _value = (net.velmevel.proto.MessageId)816;
        break;
        case 817:
            _value = (net.velmevel.proto.MessageId)817;
        break;
        case 820:
            _value = (net.velmevel.proto.MessageId)820;
        break;
        case 821:
            _value = (net.velmevel.proto.MessageId)821;
        break;
        case 822:
            _value = (net.velmevel.proto.MessageId)822;
        break;
        case 823:
            _value = (net.velmevel.proto.MessageId)823;
        break;
        case 826:
            _value = (net.velmevel.proto.MessageId)826;
        break;
        case 827:
            _value = (net.velmevel.proto.MessageId)827;
        break;
        case 828:
            _value = (net.velmevel.proto.MessageId)828;
        break;
        case 871:
            _value = (net.velmevel.proto.MessageId)871;
        break;
        case 872:
            _value = (net.velmevel.proto.MessageId)872;
        break;
        case 873:
            _value = (net.velmevel.proto.MessageId)873;
        break;
        case 874:
            _value = (net.velmevel.proto.MessageId)874;
        break;
        case 875:
            _value = (net.velmevel.proto.MessageId)875;
        break;
        case 876:
            _value = (net.velmevel.proto.MessageId)876;
        break;
        case 877:
            _value = (net.velmevel.proto.MessageId)877;
        break;
        case 878:
            _value = (net.velmevel.proto.MessageId)878;
        break;
        case 879:
            _value = (net.velmevel.proto.MessageId)879;
        break;
        case 881:
            _value = (net.velmevel.proto.MessageId)881;
        break;
        case 905:
            _value = (net.velmevel.proto.MessageId)905;
        break;
        case 906:
            _value = (net.velmevel.proto.MessageId)906;
        break;
        case 907:
            _value = (net.velmevel.proto.MessageId)907;
        break;
        case 908:
            _value = (net.velmevel.proto.MessageId)908;
        break;
        case 970:
            _value = (net.velmevel.proto.MessageId)970;
        break;
        case 971:
            _value = (net.velmevel.proto.MessageId)971;
        break;
        case 972:
            _value = (net.velmevel.proto.MessageId)972;
        break;
        case 973:
            _value = (net.velmevel.proto.MessageId)973;
        break;
        case 974:
            _value = (net.velmevel.proto.MessageId)974;
        break;
        case 975:
            _value = (net.velmevel.proto.MessageId)975;
        break;
        case 976:
            _value = (net.velmevel.proto.MessageId)976;
        break;
        case 977:
            _value = (net.velmevel.proto.MessageId)977;
        break;
        case 978:
            _value = (net.velmevel.proto.MessageId)978;
        break;
        case 979:
            _value = (net.velmevel.proto.MessageId)979;
        break;
        case 980:
            _value = (net.velmevel.proto.MessageId)980;
        break;
        case 981:
            _value = (net.velmevel.proto.MessageId)981;
        break;
        case 982:
            _value = (net.velmevel.proto.MessageId)982;
        break;
        case 983:
            _value = (net.velmevel.proto.MessageId)983;
        break;
        case 984:
            _value = (net.velmevel.proto.MessageId)984;
        break;
        case 985:
            _value = (net.velmevel.proto.MessageId)985;
        break;
        case 986:
            _value = (net.velmevel.proto.MessageId)986;
        break;
        case 987:
            _value = (net.velmevel.proto.MessageId)987;
        break;
        case 988:
            _value = (net.velmevel.proto.MessageId)988;
        break;
        case 989:
            _value = (net.velmevel.proto.MessageId)989;
        break;
        case 990:
            _value = (net.velmevel.proto.MessageId)990;
        break;
        case 991:
            _value = (net.velmevel.proto.MessageId)991;
        break;
        case 992:
            _value = (net.velmevel.proto.MessageId)992;
        break;
        case 993:
            _value = (net.velmevel.proto.MessageId)993;
        break;
        case 994:
            _value = (net.velmevel.proto.MessageId)994;
        break;
        case 995:
            _value = (net.velmevel.proto.MessageId)995;
        break;
        case 996:
            _value = (net.velmevel.proto.MessageId)996;
        break;
        case 997:
            _value = (net.velmevel.proto.MessageId)997;
        break;
        case 998:
            _value = (net.velmevel.proto.MessageId)998;
        break;
        case 999:
            _value = (net.velmevel.proto.MessageId)999;
        break;
        case 1000:
            _value = (net.velmevel.proto.MessageId)1000;
        break;
        case 1001:
            _value = (net.velmevel.proto.MessageId)1001;
        break;
        case 1002:
            _value = (net.velmevel.proto.MessageId)1002;
        break;
        case 1003:
            _value = (net.velmevel.proto.MessageId)1003;
        break;
        case 1004:
            _value = (net.velmevel.proto.MessageId)1004;
        break;
        case 1005:
            _value = (net.velmevel.proto.MessageId)1005;
        break;
        case 1006:
            _value = (net.velmevel.proto.MessageId)1006;
        break;
        case 1007:
            _value = (net.velmevel.proto.MessageId)1007;
        break;
        case 1008:
            _value = (net.velmevel.proto.MessageId)1008;
        break;
        case 1009:
            _value = (net.velmevel.proto.MessageId)1009;
        break;
        case 1010:
            _value = (net.velmevel.proto.MessageId)1010;
        break;
        case 1011:
            _value = (net.velmevel.proto.MessageId)1011;
        break;
        case 1012:
            _value = (net.velmevel.proto.MessageId)1012;
        break;
        case 1013:
            _value = (net.velmevel.proto.MessageId)1013;
        break;
        case 1014:
            _value = (net.velmevel.proto.MessageId)1014;
        break;
        case 1015:
            _value = (net.velmevel.proto.MessageId)1015;
        break;
        case 1100:
            _value = (net.velmevel.proto.MessageId)1100;
        break;
        case 1101:
            _value = (net.velmevel.proto.MessageId)1101;
        break;
        case 1102:
            _value = (net.velmevel.proto.MessageId)1102;
        break;
        case 1103:
            _value = (net.velmevel.proto.MessageId)1103;
        break;
        case 1104:
            _value = (net.velmevel.proto.MessageId)1104;
        break;
        case 1105:
            _value = (net.velmevel.proto.MessageId)1105;
        break;
        case 1106:
            _value = (net.velmevel.proto.MessageId)1106;
        break;
        case 1107:
            _value = (net.velmevel.proto.MessageId)1107;
        break;
        case 1108:
            _value = (net.velmevel.proto.MessageId)1108;
        break;
        case 1109:
            _value = (net.velmevel.proto.MessageId)1109;
        break;
        case 1110:
            _value = (net.velmevel.proto.MessageId)1110;
        break;
        case 1151:
            _value = (net.velmevel.proto.MessageId)1151;
        break;
        case 1152:
            _value = (net.velmevel.proto.MessageId)1152;
        break;
        case 1153:
            _value = (net.velmevel.proto.MessageId)1153;
        break;
        case 1154:
            _value = (net.velmevel.proto.MessageId)1154;
        break;
        case 1155:
            _value = (net.velmevel.proto.MessageId)1155;
        break;
        case 1156:
            _value = (net.velmevel.proto.MessageId)1156;
        break;
        case 1161:
            _value = (net.velmevel.proto.MessageId)1161;
        break;
        case 1162:
            _value = (net.velmevel.proto.MessageId)1162;
        break;
        case 1163:
            _value = (net.velmevel.proto.MessageId)1163;
        break;
        case 1164:
            _value = (net.velmevel.proto.MessageId)1164;
        break;
        case 1165:
            _value = (net.velmevel.proto.MessageId)1165;
        break;
        case 1167:
            _value = (net.velmevel.proto.MessageId)1167;
        break;
        case 1168:
            _value = (net.velmevel.proto.MessageId)1168;
        break;
        case 1201:
            _value = (net.velmevel.proto.MessageId)1201;
        break;
        case 1202:
            _value = (net.velmevel.proto.MessageId)1202;
        break;
        case 1203:
            _value = (net.velmevel.proto.MessageId)1203;
        break;
        case 1204:
            _value = (net.velmevel.proto.MessageId)1204;
        break;
        case 1207:
            _value = (net.velmevel.proto.MessageId)1207;
        break;
        case 1208:
            _value = (net.velmevel.proto.MessageId)1208;
        break;
        case 1301:
            _value = (net.velmevel.proto.MessageId)1301;
        break;
        case 1302:
            _value = (net.velmevel.proto.MessageId)1302;
        break;
        case 1303:
            _value = (net.velmevel.proto.MessageId)1303;
        break;
        case 1304:
            _value = (net.velmevel.proto.MessageId)1304;
        break;
        case 1305:
            _value = (net.velmevel.proto.MessageId)1305;
        break;
        case 1306:
            _value = (net.velmevel.proto.MessageId)1306;
        break;
        case 1400:
            _value = (net.velmevel.proto.MessageId)1400;
        break;
        case 1401:
            _value = (net.velmevel.proto.MessageId)1401;
        break;
        case 1402:
            _value = (net.velmevel.proto.MessageId)1402;
        break;
        case 1500:
            _value = (net.velmevel.proto.MessageId)1500;
        break;
        case 1501:
            _value = (net.velmevel.proto.MessageId)1501;
        break;
        case 1502:
            _value = (net.velmevel.proto.MessageId)1502;
        break;
        case 1503:
            _value = (net.velmevel.proto.MessageId)1503;
        break;
        case 1600:
            _value = (net.velmevel.proto.MessageId)1600;
        break;
        case 1601:
            _value = (net.velmevel.proto.MessageId)1601;
        break;
        case 1602:
            _value = (net.velmevel.proto.MessageId)1602;
        break;
        case 1621:
            _value = (net.velmevel.proto.MessageId)1621;
        break;
        case 1622:
            _value = (net.velmevel.proto.MessageId)1622;
        break;
        case 1651:
            _value = (net.velmevel.proto.MessageId)1651;
        break;
        case 1652:
            _value = (net.velmevel.proto.MessageId)1652;
        break;
        case 1653:
            _value = (net.velmevel.proto.MessageId)1653;
        break;
        case 1654:
            _value = (net.velmevel.proto.MessageId)1654;
        break;
        case 1655:
            _value = (net.velmevel.proto.MessageId)1655;
        break;
        case 1700:
            _value = (net.velmevel.proto.MessageId)1700;
        break;
        case 1701:
            _value = (net.velmevel.proto.MessageId)1701;
        break;
        case 5001:
            _value = (net.velmevel.proto.MessageId)5001;
        break;
        case 5002:
            _value = (net.velmevel.proto.MessageId)5002;
        break;
        case 5003:
            _value = (net.velmevel.proto.MessageId)5003;
        break;
        case 5004:
            _value = (net.velmevel.proto.MessageId)5004;
        break;
        case 5005:
            _value = (net.velmevel.proto.MessageId)5005;
        break;
        case 5006:
            _value = (net.velmevel.proto.MessageId)5006;
        break;
        case 5007:
            _value = (net.velmevel.proto.MessageId)5007;
        break;
        case 10000:
            _value = (net.velmevel.proto.MessageId)10000;
        break;
        case 10001:
            _value = (net.velmevel.proto.MessageId)10001;
        break;
        case 99004:
            _value = (net.velmevel.proto.MessageId)99004;
        break;
        case 99005:
            _value = (net.velmevel.proto.MessageId)99005;
        break;
        case 99006:
            _value = (net.velmevel.proto.MessageId)99006;
        break;
        case 99007:
            _value = (net.velmevel.proto.MessageId)99007;
        break;
        // Any raw number not matched above ends up here, including 0 and negative numbers, because
        // neither appears as a case.
        default:
            // Reports the enum type and the offending raw number, so the failure shows exactly
            // which wire value was rejected.
            reader.ThrowEnumException(typeof (net.velmevel.proto.MessageId), raw);
        break;}
        return _value;
    }
    /// <summary>
    /// Serializes a MessageVersion as up to two length-delimited string fields, followed by any
    /// retained unknown fields.
    /// </summary>
    private static void Write(net.velmevel.proto.MessageVersion obj, ProtoWriter dest)
    {
        // Requires the exact type. A derived instance would otherwise be written as a plain
        // MessageVersion, and any extra state it carries would be lost without notice, so it
        // throws instead.
        if (((object)obj).GetType() != typeof(net.velmevel.proto.MessageVersion))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MessageVersion), ((object)obj).GetType());
        var value_ = obj.version;
		
        // A null version writes nothing for field 1, and a reader then leaves its own version as
        // it was. An empty string is still written, as a zero-length field.
        if(value_ != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(value_, dest);
        }
        // Field 2 is written only when linkSpecified is true and link is non-null. Setting link
        // without setting linkSpecified means it is not sent at all.
        if (obj.linkSpecified)
        {
            var value2 = obj.link;
            if (value2 != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                ProtoWriter.WriteString(value2, dest);
            }
        }
        // Writes the unknown fields collected by the Read overload after the known ones, so fields
        // this code does not recognise round-trip unchanged.
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Deserializes a MessageVersion. When obj is null a new instance is built; when obj is
    /// non-null the stream's fields are merged into it, overwriting only the fields that appear.
    /// </summary>
    private static net.velmevel.proto.MessageVersion Read(net.velmevel.proto.MessageVersion obj, ProtoReader source)
    {
        int field;
        // ReadFieldHeader returns the next field number, or zero at the end of the current message
        // or sub-item, which ends the loop.
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                {
                    // The object is created only when the first field arrives. NoteObject
                    // registers it with the reader before any field is assigned, so reference
                    // tracking inside the reader sees the same instance that is returned.
                    if(obj == null)
                    {
                        net.velmevel.proto.MessageVersion next1 = new net.velmevel.proto.MessageVersion();
                        ProtoReader.NoteObject(next1, source);
                        obj = next1;
                    }
                    var value = source.ReadString();
                    // A null result leaves the existing version unchanged instead of clearing it.
                    // If field 1 appears more than once, the last non-null value wins.
                    if (value != null) obj.version = value;
                    break;
                }
                case 2:
                {
                    if(obj == null)
                    {
                        net.velmevel.proto.MessageVersion next2 = new net.velmevel.proto.MessageVersion();
                        ProtoReader.NoteObject(next2, source);
                        obj = next2;
                    }
                    var value = source.ReadString();
                    if (value != null) obj.link = value;
                    // linkSpecified is set whenever field 2 appears on the wire. The Write
                    // overload therefore sends link again, keeping read and write symmetric.
                    obj.linkSpecified = true;
                    break;
                }
                // Any field number other than 1 or 2 still forces an object into existence, so the
                // unknown data has somewhere to be stored.
                default:
                    if(obj == null)
                    {
                        net.velmevel.proto.MessageVersion next3 = new net.velmevel.proto.MessageVersion();
                        ProtoReader.NoteObject(next3, source);
                        obj = next3;
                    }
                    // Keeps the unread field as extension data on obj. For example, a field 7 from
                    // a newer schema is preserved and later re-emitted by AppendExtensionData in
                    // Write.
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        // An empty message, with no fields at all, still returns a fresh registered instance
        // rather than null. A caller-supplied obj is returned untouched in that case.
        if(obj == null)
        {
            net.velmevel.proto.MessageVersion next4 = new net.velmevel.proto.MessageVersion();
            ProtoReader.NoteObject(next4, source);
            obj = next4;
        }
        return obj;
    }
    /// <summary>
    /// Serializes a MonthlyPackage: an optional string id, then two integers that are always
    /// written.
    /// </summary>
    private static void Write(net.velmevel.proto.MonthlyPackage obj, ProtoWriter dest)
    {
        // Same exact-type guard as the other writers; a subclass instance throws rather than being
        // written as its base type.
        if (((object)obj).GetType() != typeof(net.velmevel.proto.MonthlyPackage))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MonthlyPackage), ((object)obj).GetType());
        // A null id is omitted from field 1, and an empty string is still written.
        var value_ = obj.id;
		
        if(value_ != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(value_, dest);
        }
        // dayOfPackage goes to field 2 as a varint even when it is zero, so zero is present on the
        // wire rather than implied. A negative value takes ten bytes under protobuf's int32 varint
        // encoding.
        var value1 = obj.dayOfPackage;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(value1, dest);
        // secOfBuy is field 3 and follows the same always-written varint rule as dayOfPackage.
        var value2 = obj.secOfBuy;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(value2, dest);
        // Retained unknown fields are appended after the three known ones.
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Deserializes a MonthlyPackage, creating a new instance or merging into obj, with the same
    /// lazy-create and register pattern as the other readers.
    /// </summary>
    private static net.velmevel.proto.MonthlyPackage Read(net.velmevel.proto.MonthlyPackage obj, ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                {
                    if(obj == null)
                    {
                        net.velmevel.proto.MonthlyPackage next5 = new net.velmevel.proto.MonthlyPackage();
                        ProtoReader.NoteObject(next5, source);
                        obj = next5;
                    }
                    var value = source.ReadString();
                    // Only a non-null string replaces id, so an existing id is kept if the reader
                    // yields null.
                    if (value != null) obj.id = value;
                    break;
                }
                case 2:
                {
                    if(obj == null)
                    {
                        net.velmevel.proto.MonthlyPackage next6 = new net.velmevel.proto.MonthlyPackage();
                        ProtoReader.NoteObject(next6, source);
                        obj = next6;
                    }
                    // Reads field 2 as a 32-bit varint and assigns it directly. A repeated field 2
                    // overwrites the earlier value, so the last one wins.
                    var value = source.ReadInt32();
                    obj.dayOfPackage = value;
                    break;
                }
                case 3:
                {
                    if(obj == null)
                    {
                        net.velmevel.proto.MonthlyPackage next7 = new net.velmevel.proto.MonthlyPackage();
                        ProtoReader.NoteObject(next7, source);
                        obj = next7;
                    }
                    // secOfBuy is read and assigned like dayOfPackage. A message without field 3
                    // leaves whatever value obj already held, or the type's initial value on a new
                    // instance.
                    var value = source.ReadInt32();
                    obj.secOfBuy = value;
                    break;
                }
                default:
                    if(obj == null)
                    {
                        net.velmevel.proto.MonthlyPackage next8 = new net.velmevel.proto.MonthlyPackage();
                        ProtoReader.NoteObject(next8, source);
                        obj = next8;
                    }
                    // Unrecognised field numbers are kept on obj as extension data for the next
                    // Write.
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        // When no fields were read at all, this returns a new registered instance rather than
        // null.
        if(obj == null)
        {
            net.velmevel.proto.MonthlyPackage next9 = new net.velmevel.proto.MonthlyPackage();
            ProtoReader.NoteObject(next9, source);
            obj = next9;
        }
        return obj;
    }
    /// <summary>
    /// Serializes the request as an optional userId string in field 1 and an always-present
    /// accepted flag in field 2.
    /// </summary>
    private static void Write(net.velmevel.proto.MsgAllianceApplicationOpReq obj, ProtoWriter dest)
    {
        // Throws for any runtime type other than exactly MsgAllianceApplicationOpReq.
        if (((object)obj).GetType() != typeof(net.velmevel.proto.MsgAllianceApplicationOpReq))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgAllianceApplicationOpReq), ((object)obj).GetType());
        var value_ = obj.userId;
		
        // A null userId is skipped. An empty one is still written as a zero-length string.
        if(value_ != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(value_, dest);
        }
        // accepted is written even when false, as a varint 0 or 1 in field 2.
        var value1 = obj.accepted;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteBoolean(value1, dest);
        // Unknown fields kept from an earlier read are written last.
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Deserializes the request. When obj is non-null, fields found on the wire replace its values
    /// and missing fields leave them unchanged.
    /// </summary>
    private static net.velmevel.proto.MsgAllianceApplicationOpReq Read(net.velmevel.proto.MsgAllianceApplicationOpReq obj, ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                {
                    if(obj == null)
                    {
                        net.velmevel.proto.MsgAllianceApplicationOpReq next10 = new net.velmevel.proto.MsgAllianceApplicationOpReq();
                        ProtoReader.NoteObject(next10, source);
                        obj = next10;
                    }
                    var value = source.ReadString();
                    // A null string from the reader does not clear an existing userId.
                    if (value != null) obj.userId = value;
                    break;
                }
                case 2:
                {
                    if(obj == null)
                    {
                        net.velmevel.proto.MsgAllianceApplicationOpReq next11 = new net.velmevel.proto.MsgAllianceApplicationOpReq();
                        ProtoReader.NoteObject(next11, source);
                        obj = next11;
                    }
                    // Field 2 is decoded as a boolean and assigned directly, so a repeated field 2
                    // takes its last value.
                    var value = source.ReadBoolean();
                    obj.accepted = value;
                    break;
                }
                default:
                    if(obj == null)
                    {
                        net.velmevel.proto.MsgAllianceApplicationOpReq next12 = new net.velmevel.proto.MsgAllianceApplicationOpReq();
                        ProtoReader.NoteObject(next12, source);
                        obj = next12;
                    }
                    // Any field other than 1 or 2 is stored as extension data rather than dropped.
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        // A message with no fields still yields a fresh, registered instance, so callers never get
        // null back.
        if(obj == null)
        {
            net.velmevel.proto.MsgAllianceApplicationOpReq next13 = new net.velmevel.proto.MsgAllianceApplicationOpReq();
            ProtoReader.NoteObject(next13, source);
            obj = next13;
        }
        return obj;
    }
    /// <summary>
    /// Serializes the response: the same userId and accepted fields as the request, plus an
    /// optional nested member message in field 3.
    /// </summary>
    private static void Write(net.velmevel.proto.MsgAllianceApplicationOpRsp obj, ProtoWriter dest)
    {
        // Exact-type guard; a subclass instance throws instead of being written as the base type.
        if (((object)obj).GetType() != typeof(net.velmevel.proto.MsgAllianceApplicationOpRsp))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgAllianceApplicationOpRsp), ((object)obj).GetType());
        var value_ = obj.userId;
		
        // As in the request writer, a null userId is omitted and an empty string is written.
        if(value_ != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(value_, dest);
        }
        // accepted is always written, false included, as varint field 2.
        var value1 = obj.accepted;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteBoolean(value1, dest);
		
        net.velmevel.proto.AllianceMember value2 = obj.member;

        // A null member writes no field 3 at all, so a reader sees it as absent.
        if(value2 != null)
        {
            // Field 3 uses the length-delimited wire type because the member is a nested message,
            // not a string.
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            // StartSubItem opens the nested message and returns a token. The AllianceMember
            // overload of Write fills in the body, and EndSubItem with that same token closes it
            // and settles the length prefix. The three calls must run in this order, with nothing
            // else written between them.
            SubItemToken token = ProtoWriter.StartSubItem(value2, dest);
            Write(value2, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        // Appended after all known fields, including the nested member, so unknown fields come
        // last in the output.
        ProtoWriter.AppendExtensionData(obj, dest);
    }

}
