/*
 * Decodes one protobuf-encoded MessageHeader from a ProtoReader by pulling field headers in a loop
 * and dispatching on each field number, with the reader's position as the only state shared
 * between steps. Fields 1 and 101 are varints checked against fixed lists of allowed enum numbers,
 * fields 2 to 4 are scalars paired with Specified flags, and fields 5 and 6 are nested messages
 * decoded through EvnoRia.Read between a StartSubItem and EndSubItem pair on the same reader. Any
 * other field number is stored as extension data rather than rejected. The header is created only
 * when needed, and the same object is returned whether it was passed in or built here.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Serializers;

using net.velmevel.proto;
    public sealed partial class EvnoRia : TypeModel {
    /// <summary>
    /// Deserialises one MessageHeader from a protobuf stream, merging into the given instance when
    /// one is passed in. A null instance is created lazily on the first field, so the same method
    /// serves both fresh reads and merges into an existing header.
    /// </summary>
    private static global::net.velmevel.proto.MessageHeader Read(global::net.velmevel.proto.MessageHeader instance, ProtoReader source) {
      // These temporaries hold the enum values while they are checked, so an unknown value throws
      // before anything is written to the instance.
      global::net.velmevel.proto.MessageId val2 = default(global::net.velmevel.proto.MessageId);global::net.velmevel.proto.ErrorCode val3 = default(global::net.velmevel.proto.ErrorCode);
      // Holds the field number of the current tag. The while condition reassigns it on every pass,
      // and the value belongs only to the current iteration.
      int field;
      // ReadFieldHeader returns zero at the end of the message or sub-item, which ends the loop.
      // Any positive number is a field tag to dispatch on.
      while ((field = source.ReadFieldHeader()) > 0) {
        // Each handled case ends with continue and the default ends with break, so every field
        // goes straight back to the loop condition and nothing runs between two fields. The
        // handled numbers are 1 to 6 and 101; any other number falls to the default.
        switch (field) {
          // Field 1 is the id varint. Example: the bytes 0x08 0x03 give tag (1 << 3) | 0 = 8, so
          // ReadFieldHeader returns 1 and ReadInt32 then returns 3, which is accepted below.
          case 1:
            // Every case repeats this lazy-creation block. The instance must exist before a value
            // can be stored, and NoteObject registers it with the reader so that reference
            // tracking sees the same object the caller gets back.
            if (instance == null) {
  			  // The header is built with its parameterless constructor, so any defaults that
  			  // constructor sets are in place before the first field value is written.
  			  global::net.velmevel.proto.MessageHeader subval_id = new global::net.velmevel.proto.MessageHeader();
  			  // Registration happens before any field value is stored, so the reader already knows
  			  // this object while the rest of the message is still being read.
  			  ProtoReader.NoteObject(subval_id, source);
  			  instance = subval_id;
			}
            // The raw varint is cast straight to MessageId. An int read of a negative number, or
            // of a value outside the known set, still reaches the switch below and is rejected
            // there.
            val2 = (global::net.velmevel.proto.MessageId)source.ReadInt32();
            // The switch acts as a whitelist of the defined MessageId values. Each case only
            // reassigns the same number, so the value itself never changes. To accept a new
            // message type, its number must be added here as well as to the enum, or the default
            // branch will throw.
            switch (((int)val2)) {
              // The accepted id numbers start at 3. Because 0, 1 and 2 are not listed, an explicit
              // id of 0 on the wire throws; a zero id can come only from an absent field or from
              // the instance passed in.
              case 3:
                val2 = (global::net.velmevel.proto.MessageId)(3);
            	break;
          		// 4 is accepted, but 5 and 6 are not listed, so a stream carrying id 5 or 6
          		// reaches the default branch and throws.
          		case 4:
                val2 = (global::net.velmevel.proto.MessageId)(4);
            	break;
          		// 7 and 8 form the next pair of accepted numbers; 9 and 10 are not listed and
          		// throw.
          		case 7:
                val2 = (global::net.velmevel.proto.MessageId)(7);
            	break;
          		case 8:
                val2 = (global::net.velmevel.proto.MessageId)(8);
            	break;
          		// 11 and 12 form a pair; the gap 13 to 24 throws.
          		case 11:
                val2 = (global::net.velmevel.proto.MessageId)(11);
            	break;
          		case 12:
                val2 = (global::net.velmevel.proto.MessageId)(12);
            	break;
          		// 25 and 26 form a pair; the gap 27 to 50 throws.
          		case 25:
                val2 = (global::net.velmevel.proto.MessageId)(25);
            	break;
          		case 26:
                val2 = (global::net.velmevel.proto.MessageId)(26);
            	break;
          		// 51 to 54 form a run of four accepted numbers; 55 to 69 throw.
          		case 51:
                val2 = (global::net.velmevel.proto.MessageId)(51);
            	break;
          		case 52:
                val2 = (global::net.velmevel.proto.MessageId)(52);
            	break;
          		case 53:
                val2 = (global::net.velmevel.proto.MessageId)(53);
            	break;
          		case 54:
                val2 = (global::net.velmevel.proto.MessageId)(54);
            	break;
          		// 70 to 75 form a continuous run; 76 to 98 are not listed.
          		case 70:
                val2 = (global::net.velmevel.proto.MessageId)(70);
            	break;
          		case 71:
                val2 = (global::net.velmevel.proto.MessageId)(71);
            	break;
          		case 72:
                val2 = (global::net.velmevel.proto.MessageId)(72);
            	break;
          		case 73:
                val2 = (global::net.velmevel.proto.MessageId)(73);
            	break;
          		case 74:
                val2 = (global::net.velmevel.proto.MessageId)(74);
            	break;
          		case 75:
                val2 = (global::net.velmevel.proto.MessageId)(75);
            	break;
          		// 99 stands alone between runs; 98 and 100 both throw.
          		case 99:
                val2 = (global::net.velmevel.proto.MessageId)(99);
            	break;
          		// 301 to 303 form a run, and 304 to 310 throw.
          		case 301:
                val2 = (global::net.velmevel.proto.MessageId)(301);
            	break;
          		case 302:
                val2 = (global::net.velmevel.proto.MessageId)(302);
            	break;
          		case 303:
                val2 = (global::net.velmevel.proto.MessageId)(303);
            	break;
          		// 311 and 312 form a pair; 313 is not listed for MessageId, even though it is
          		// accepted for ErrorCode further down. The two lists are separate and have to be
          		// kept separately.
          		case 311:
                val2 = (global::net.velmevel.proto.MessageId)(311);
            	break;
          		case 312:
                val2 = (global::net.velmevel.proto.MessageId)(312);
            	break;
          		// 403, 404 and 405 are accepted, then 407, 409 and 410. The numbers 406 and 408
          		// are not listed, so they throw even though their neighbours pass.
          		case 403:
                val2 = (global::net.velmevel.proto.MessageId)(403);
            	break;
          		case 404:
                val2 = (global::net.velmevel.proto.MessageId)(404);
            	break;
          		case 405:
                val2 = (global::net.velmevel.proto.MessageId)(405);
            	break;
          		case 407:
                val2 = (global::net.velmevel.proto.MessageId)(407);
            	break;
          		case 409:
                val2 = (global::net.velmevel.proto.MessageId)(409);
            	break;
          		case 410:
                val2 = (global::net.velmevel.proto.MessageId)(410);
            	break;
          		// 417 and 418 form a pair, and 430 follows alone; 419 to 429 throw.
          		case 417:
                val2 = (global::net.velmevel.proto.MessageId)(417);
            	break;
          		case 418:
                val2 = (global::net.velmevel.proto.MessageId)(418);
            	break;
          		case 430:
                val2 = (global::net.velmevel.proto.MessageId)(430);
            	break;
          		// 801 to 803 are accepted; 804 and 805 are not listed and throw.
          		case 801:
                val2 = (global::net.velmevel.proto.MessageId)(801);
            	break;
          		case 802:
                val2 = (global::net.velmevel.proto.MessageId)(802);
            	break;
          		case 803:
                val2 = (global::net.velmevel.proto.MessageId)(803);
            	break;
          		// 806 to 808 form a run; 809 and 810 throw.
          		case 806:
                val2 = (global::net.velmevel.proto.MessageId)(806);
            	break;
          		case 807:
                val2 = (global::net.velmevel.proto.MessageId)(807);
            	break;
          		case 808:
                val2 = (global::net.velmevel.proto.MessageId)(808);
            	break;
          		// 811 to 817 form a continuous run of seven; 818 and 819 throw.
          		case 811:
                val2 = (global::net.velmevel.proto.MessageId)(811);
            	break;
          		case 812:
                val2 = (global::net.velmevel.proto.MessageId)(812);
            	break;
          		case 813:
                val2 = (global::net.velmevel.proto.MessageId)(813);
            	break;
          		case 814:
                val2 = (global::net.velmevel.proto.MessageId)(814);
            	break;
          		case 815:
                val2 = (global::net.velmevel.proto.MessageId)(815);
            	break;
          		case 816:
                val2 = (global::net.velmevel.proto.MessageId)(816);
            	break;
          		case 817:
                val2 = (global::net.velmevel.proto.MessageId)(817);
            	break;
          		// 820 to 823 are accepted, then 826 to 828; 824 and 825 are not listed.
          		case 820:
                val2 = (global::net.velmevel.proto.MessageId)(820);
            	break;
          		case 821:
                val2 = (global::net.velmevel.proto.MessageId)(821);
            	break;
          		case 822:
                val2 = (global::net.velmevel.proto.MessageId)(822);
            	break;
          		case 823:
                val2 = (global::net.velmevel.proto.MessageId)(823);
            	break;
          		case 826:
                val2 = (global::net.velmevel.proto.MessageId)(826);
            	break;
          		case 827:
                val2 = (global::net.velmevel.proto.MessageId)(827);
            	break;
          		case 828:
                val2 = (global::net.velmevel.proto.MessageId)(828);
            	break;
          		// 871 to 879 form a run; 880 is not listed, 881 is, and 882 to 904 throw.
          		case 871:
                val2 = (global::net.velmevel.proto.MessageId)(871);
            	break;
          		case 872:
                val2 = (global::net.velmevel.proto.MessageId)(872);
            	break;
          		case 873:
                val2 = (global::net.velmevel.proto.MessageId)(873);
            	break;
          		case 874:
                val2 = (global::net.velmevel.proto.MessageId)(874);
            	break;
          		case 875:
                val2 = (global::net.velmevel.proto.MessageId)(875);
            	break;
          		case 876:
                val2 = (global::net.velmevel.proto.MessageId)(876);
            	break;
          		case 877:
                val2 = (global::net.velmevel.proto.MessageId)(877);
            	break;
          		case 878:
                val2 = (global::net.velmevel.proto.MessageId)(878);
            	break;
          		case 879:
                val2 = (global::net.velmevel.proto.MessageId)(879);
            	break;
          		case 881:
                val2 = (global::net.velmevel.proto.MessageId)(881);
            	break;
          		// 905 to 908 form a run; 909 to 969 throw.
          		case 905:
                val2 = (global::net.velmevel.proto.MessageId)(905);
            	break;
          		case 906:
                val2 = (global::net.velmevel.proto.MessageId)(906);
            	break;
          		case 907:
                val2 = (global::net.velmevel.proto.MessageId)(907);
            	break;
          		case 908:
                val2 = (global::net.velmevel.proto.MessageId)(908);
            	break;
          		// From 970 through 1015 every number is listed, a run of 46 accepted values with
          		// no gaps. Varints of this size take two bytes; 970 is 74 + 7 * 128, so it is
          		// encoded as 0xCA 0x07.
          		case 970:
                val2 = (global::net.velmevel.proto.MessageId)(970);
            	break;
          		case 971:
                val2 = (global::net.velmevel.proto.MessageId)(971);
            	break;
          		case 972:
                val2 = (global::net.velmevel.proto.MessageId)(972);
            	break;
          		case 973:
                val2 = (global::net.velmevel.proto.MessageId)(973);
            	break;
          		case 974:
                val2 = (global::net.velmevel.proto.MessageId)(974);
            	break;
          		case 975:
                val2 = (global::net.velmevel.proto.MessageId)(975);
            	break;
          		case 976:
                val2 = (global::net.velmevel.proto.MessageId)(976);
            	break;
          		case 977:
                val2 = (global::net.velmevel.proto.MessageId)(977);
            	break;
          		case 978:
                val2 = (global::net.velmevel.proto.MessageId)(978);
            	break;
          		case 979:
                val2 = (global::net.velmevel.proto.MessageId)(979);
            	break;
          		case 980:
                val2 = (global::net.velmevel.proto.MessageId)(980);
            	break;
          		case 981:
                val2 = (global::net.velmevel.proto.MessageId)(981);
            	break;
          		case 982:
                val2 = (global::net.velmevel.proto.MessageId)(982);
            	break;
          		case 983:
                val2 = (global::net.velmevel.proto.MessageId)(983);
            	break;
          		case 984:
                val2 = (global::net.velmevel.proto.MessageId)(984);
            	break;
          		case 985:
                val2 = (global::net.velmevel.proto.MessageId)(985);
            	break;
          		case 986:
                val2 = (global::net.velmevel.proto.MessageId)(986);
            	break;
          		case 987:
                val2 = (global::net.velmevel.proto.MessageId)(987);
            	break;
          		case 988:
                val2 = (global::net.velmevel.proto.MessageId)(988);
            	break;
          		case 989:
                val2 = (global::net.velmevel.proto.MessageId)(989);
            	break;
          		case 990:
                val2 = (global::net.velmevel.proto.MessageId)(990);
            	break;
          		case 991:
                val2 = (global::net.velmevel.proto.MessageId)(991);
            	break;
          		case 992:
                val2 = (global::net.velmevel.proto.MessageId)(992);
            	break;
          		case 993:
                val2 = (global::net.velmevel.proto.MessageId)(993);
            	break;
          		case 994:
                val2 = (global::net.velmevel.proto.MessageId)(994);
            	break;
          		case 995:
                val2 = (global::net.velmevel.proto.MessageId)(995);
            	break;
          		case 996:
                val2 = (global::net.velmevel.proto.MessageId)(996);
            	break;
          		case 997:
                val2 = (global::net.velmevel.proto.MessageId)(997);
            	break;
          		case 998:
                val2 = (global::net.velmevel.proto.MessageId)(998);
            	break;
          		case 999:
                val2 = (global::net.velmevel.proto.MessageId)(999);
            	break;
          		case 1000:
                val2 = (global::net.velmevel.proto.MessageId)(1000);
            	break;
          		case 1001:
                val2 = (global::net.velmevel.proto.MessageId)(1001);
            	break;
          		case 1002:
                val2 = (global::net.velmevel.proto.MessageId)(1002);
            	break;
          		case 1003:
                val2 = (global::net.velmevel.proto.MessageId)(1003);
            	break;
          		case 1004:
                val2 = (global::net.velmevel.proto.MessageId)(1004);
            	break;
          		case 1005:
                val2 = (global::net.velmevel.proto.MessageId)(1005);
            	break;
          		case 1006:
                val2 = (global::net.velmevel.proto.MessageId)(1006);
            	break;
          		case 1007:
                val2 = (global::net.velmevel.proto.MessageId)(1007);
            	break;
          		case 1008:
                val2 = (global::net.velmevel.proto.MessageId)(1008);
            	break;
          		case 1009:
                val2 = (global::net.velmevel.proto.MessageId)(1009);
            	break;
          		case 1010:
                val2 = (global::net.velmevel.proto.MessageId)(1010);
            	break;
          		case 1011:
                val2 = (global::net.velmevel.proto.MessageId)(1011);
            	break;
          		case 1012:
                val2 = (global::net.velmevel.proto.MessageId)(1012);
            	break;
          		case 1013:
                val2 = (global::net.velmevel.proto.MessageId)(1013);
            	break;
          		case 1014:
                val2 = (global::net.velmevel.proto.MessageId)(1014);
            	break;
          		case 1015:
                val2 = (global::net.velmevel.proto.MessageId)(1015);
            	break;
          		// 1100 to 1110 form a continuous run; 1016 to 1099 throw.
          		case 1100:
                val2 = (global::net.velmevel.proto.MessageId)(1100);
            	break;
          		case 1101:
                val2 = (global::net.velmevel.proto.MessageId)(1101);
            	break;
          		case 1102:
                val2 = (global::net.velmevel.proto.MessageId)(1102);
            	break;
          		case 1103:
                val2 = (global::net.velmevel.proto.MessageId)(1103);
            	break;
          		case 1104:
                val2 = (global::net.velmevel.proto.MessageId)(1104);
            	break;
          		case 1105:
                val2 = (global::net.velmevel.proto.MessageId)(1105);
            	break;
          		case 1106:
                val2 = (global::net.velmevel.proto.MessageId)(1106);
            	break;
          		case 1107:
                val2 = (global::net.velmevel.proto.MessageId)(1107);
            	break;
          		case 1108:
                val2 = (global::net.velmevel.proto.MessageId)(1108);
            	break;
          		case 1109:
                val2 = (global::net.velmevel.proto.MessageId)(1109);
            	break;
          		case 1110:
                val2 = (global::net.velmevel.proto.MessageId)(1110);
            	break;
          		// 1151 to 1156 form a run; 1157 to 1160 are not listed.
          		case 1151:
                val2 = (global::net.velmevel.proto.MessageId)(1151);
            	break;
          		case 1152:
                val2 = (global::net.velmevel.proto.MessageId)(1152);
            	break;
          		case 1153:
                val2 = (global::net.velmevel.proto.MessageId)(1153);
            	break;
          		case 1154:
                val2 = (global::net.velmevel.proto.MessageId)(1154);
            	break;
          		case 1155:
                val2 = (global::net.velmevel.proto.MessageId)(1155);
            	break;
          		case 1156:
                val2 = (global::net.velmevel.proto.MessageId)(1156);
            	break;
          		// 1161 to 1165 are accepted, then 1167 and 1168. The number 1166 is not listed, so
          		// it throws even though it lies inside the run.
          		case 1161:
                val2 = (global::net.velmevel.proto.MessageId)(1161);
            	break;
          		case 1162:
                val2 = (global::net.velmevel.proto.MessageId)(1162);
            	break;
          		case 1163:
                val2 = (global::net.velmevel.proto.MessageId)(1163);
            	break;
          		case 1164:
                val2 = (global::net.velmevel.proto.MessageId)(1164);
            	break;
          		case 1165:
                val2 = (global::net.velmevel.proto.MessageId)(1165);
            	break;
          		case 1167:
                val2 = (global::net.velmevel.proto.MessageId)(1167);
            	break;
          		case 1168:
                val2 = (global::net.velmevel.proto.MessageId)(1168);
            	break;
          		// 1201 to 1204 form a run and 1207, 1208 a pair; 1205 and 1206 throw.
          		case 1201:
                val2 = (global::net.velmevel.proto.MessageId)(1201);
            	break;
          		case 1202:
                val2 = (global::net.velmevel.proto.MessageId)(1202);
            	break;
          		case 1203:
                val2 = (global::net.velmevel.proto.MessageId)(1203);
            	break;
          		case 1204:
                val2 = (global::net.velmevel.proto.MessageId)(1204);
            	break;
          		case 1207:
                val2 = (global::net.velmevel.proto.MessageId)(1207);
            	break;
          		case 1208:
                val2 = (global::net.velmevel.proto.MessageId)(1208);
            	break;
          		// 1301 to 1306 form a run of six accepted numbers.
          		case 1301:
                val2 = (global::net.velmevel.proto.MessageId)(1301);
            	break;
          		case 1302:
                val2 = (global::net.velmevel.proto.MessageId)(1302);
            	break;
          		case 1303:
                val2 = (global::net.velmevel.proto.MessageId)(1303);
            	break;
          		case 1304:
                val2 = (global::net.velmevel.proto.MessageId)(1304);
            	break;
          		case 1305:
                val2 = (global::net.velmevel.proto.MessageId)(1305);
            	break;
          		case 1306:
                val2 = (global::net.velmevel.proto.MessageId)(1306);
            	break;
          		// 1400 to 1402 are accepted, then 1500 to 1503 below.
          		case 1400:
                val2 = (global::net.velmevel.proto.MessageId)(1400);
            	break;
          		case 1401:
                val2 = (global::net.velmevel.proto.MessageId)(1401);
            	break;
          		case 1402:
                val2 = (global::net.velmevel.proto.MessageId)(1402);
            	break;
          		case 1500:
                val2 = (global::net.velmevel.proto.MessageId)(1500);
            	break;
          		case 1501:
                val2 = (global::net.velmevel.proto.MessageId)(1501);
            	break;
          		case 1502:
                val2 = (global::net.velmevel.proto.MessageId)(1502);
            	break;
          		case 1503:
                val2 = (global::net.velmevel.proto.MessageId)(1503);
            	break;
          		// 1600 to 1602 are accepted, then the pair 1621 and 1622.
          		case 1600:
                val2 = (global::net.velmevel.proto.MessageId)(1600);
            	break;
          		case 1601:
                val2 = (global::net.velmevel.proto.MessageId)(1601);
            	break;
          		case 1602:
                val2 = (global::net.velmevel.proto.MessageId)(1602);
            	break;
          		case 1621:
                val2 = (global::net.velmevel.proto.MessageId)(1621);
            	break;
          		case 1622:
                val2 = (global::net.velmevel.proto.MessageId)(1622);
            	break;
          		// 1651 to 1655 form a run, and 1700 and 1701 a pair after it.
          		case 1651:
                val2 = (global::net.velmevel.proto.MessageId)(1651);
            	break;
          		case 1652:
                val2 = (global::net.velmevel.proto.MessageId)(1652);
            	break;
          		case 1653:
                val2 = (global::net.velmevel.proto.MessageId)(1653);
            	break;
          		case 1654:
                val2 = (global::net.velmevel.proto.MessageId)(1654);
            	break;
          		case 1655:
                val2 = (global::net.velmevel.proto.MessageId)(1655);
            	break;
          		case 1700:
                val2 = (global::net.velmevel.proto.MessageId)(1700);
            	break;
          		case 1701:
                val2 = (global::net.velmevel.proto.MessageId)(1701);
            	break;
          		// 5001 to 5007 form a run of seven; everything between 1702 and 5000 throws.
          		case 5001:
                val2 = (global::net.velmevel.proto.MessageId)(5001);
            	break;
          		case 5002:
                val2 = (global::net.velmevel.proto.MessageId)(5002);
            	break;
          		case 5003:
                val2 = (global::net.velmevel.proto.MessageId)(5003);
            	break;
          		case 5004:
                val2 = (global::net.velmevel.proto.MessageId)(5004);
            	break;
          		case 5005:
                val2 = (global::net.velmevel.proto.MessageId)(5005);
            	break;
          		case 5006:
                val2 = (global::net.velmevel.proto.MessageId)(5006);
            	break;
          		case 5007:
                val2 = (global::net.velmevel.proto.MessageId)(5007);
            	break;
          		// 10000 and 10001 are a pair; numbers between 5008 and 9999 throw.
          		case 10000:
                val2 = (global::net.velmevel.proto.MessageId)(10000);
            	break;
          		case 10001:
                val2 = (global::net.velmevel.proto.MessageId)(10001);
            	break;
          		// The largest accepted values are 99004 to 99007. They take three varint bytes;
          		// 99004 is 60 + 5 * 128 + 6 * 16384, encoded as 0xBC 0x85 0x06. Int32 holds them
          		// without overflow.
          		case 99004:
                val2 = (global::net.velmevel.proto.MessageId)(99004);
            	break;
          		case 99005:
                val2 = (global::net.velmevel.proto.MessageId)(99005);
            	break;
          		case 99006:
                val2 = (global::net.velmevel.proto.MessageId)(99006);
            	break;
          		case 99007:
                val2 = (global::net.velmevel.proto.MessageId)(99007);
            	break;
              // Any number not listed, for example 9 or 100, lands here. ThrowEnumException raises
              // an error, so the header is never left holding an undefined id.
              default:
                // The enum type and the raw number are both passed, so the error names the exact
                // rejected value. Because the call throws, the assignment to instance.id is never
                // reached. A header created earlier in this call is not returned, since the
                // exception leaves Read.
                source.ThrowEnumException(typeof(global::net.velmevel.proto.MessageId), (int)val2);
                break;
            }
            // Unlike the other fields, id has no Specified flag set here, so a header with id zero
            // looks the same as one where the field was absent.
            instance.id = val2;
            // The new value overwrites any earlier id, so when field 1 appears twice the last
            // occurrence wins. Example: id 3 followed by id 4 leaves id at 4. A value passed in
            // through instance is replaced the same way.
            continue;
          // Field 2 is the length-delimited userid string. Example: tag byte 0x12 is (2 << 3) | 2,
          // meaning field 2 with wire type 2.
          case 2:
            if (instance == null) {
  			  // Same lazy creation as field 1. Whichever field arrives first decides where the
  			  // header is built, and later fields reuse it.
  			  global::net.velmevel.proto.MessageHeader subval_userid = new global::net.velmevel.proto.MessageHeader();
  			  ProtoReader.NoteObject(subval_userid, source);
  			  instance = subval_userid;
			}
            // A null string from the reader leaves any existing userid in place. The Specified
            // flag is still set either way, so the field counts as present even when the value was
            // kept.
            string tmpuniq_userid = source.ReadString();
            // A non-null string replaces any userid already on the header, whether it was set
            // earlier in this stream or was passed in for merging. When userid appears twice, the
            // last value wins.
            if (tmpuniq_userid != null) instance.userid = tmpuniq_userid;
            // The flag is written only after the read returned, so a failing ReadString leaves
            // useridSpecified as it was.
            instance.useridSpecified = true;
            continue;
          // Field 3 is the sessionid string, handled exactly like field 2.
          case 3:
            if (instance == null) {
  			  // Field 3 may be the first field in a stream, so it also has to create and register
  			  // the header itself.
  			  global::net.velmevel.proto.MessageHeader subval_sessionid = new global::net.velmevel.proto.MessageHeader();
  			  ProtoReader.NoteObject(subval_sessionid, source);
  			  instance = subval_sessionid;
			}
            // Follows the same rule as userid: null keeps the previous sessionid, and
            // sessionidSpecified becomes true regardless.
            string tmpuniq_sessionid = source.ReadString();
            // The last sessionid in the stream overwrites earlier ones and any value passed in.
            if (tmpuniq_sessionid != null) instance.sessionid = tmpuniq_sessionid;
            instance.sessionidSpecified = true;
            continue;
          // Field 4 is messageIndex, read as a signed int32 varint.
          case 4:
            if (instance == null) {
  			  global::net.velmevel.proto.MessageHeader subval_messageindex = new global::net.velmevel.proto.MessageHeader();
  			  ProtoReader.NoteObject(subval_messageindex, source);
  			  instance = subval_messageindex;
			}
            // messageIndex is a plain int32 with no range check. Negative or zero values are
            // stored as given, and the Specified flag records that the field was sent.
            var subval_messageindex0 = source.ReadInt32();
            // Example: a value of -1 is stored as -1, and a second occurrence of field 4
            // overwrites the first.
            instance.messageIndex = subval_messageindex0;
            instance.messageIndexSpecified = true;
            continue;
          // Field 5 is version, a nested message, read with the same reader.
          case 5:
            if (instance == null) {
  			  // The header is created before the nested read so that version has an object to be
  			  // attached to.
  			  global::net.velmevel.proto.MessageHeader subval_version = new global::net.velmevel.proto.MessageHeader();
  			  ProtoReader.NoteObject(subval_version, source);
  			  instance = subval_version;
			}
            // version is a length-delimited sub-message. StartSubItem and EndSubItem must bracket
            // the nested Read exactly. If EndSubItem were skipped or misplaced, the outer loop
            // would resume at the wrong position and misread the following tags.
            var subtok = ProtoReader.StartSubItem(source);
            // Passing the existing version lets the nested reader merge into it rather than
            // replace it. The ?. is redundant at this point, since instance was just ensured
            // non-null.
            var subval_version1 = EvnoRia.Read(instance?.version, source);
            // EndSubItem gets the token returned by the matching StartSubItem, which ties the end
            // check to this one nested message. The token from one sub-item must not be passed for
            // another.
            ProtoReader.EndSubItem(subtok, source);
            // The assignment happens only after EndSubItem has returned, so an exception from the
            // nested read or the end check leaves instance.version untouched.
            var tmpuniq_version2 = subval_version1;
            // The nested read only returns null if it was given null and created nothing. In that
            // case the existing version is kept.
            if (tmpuniq_version2 != null) instance.version = tmpuniq_version2;
            // There is no Specified flag for version; whether it was sent shows only through the
            // version reference itself.
            continue;
          // Field 6 is asset, another nested message read from the same reader.
          case 6:
            if (instance == null) {
  			  global::net.velmevel.proto.MessageHeader subval_asset = new global::net.velmevel.proto.MessageHeader();
  			  ProtoReader.NoteObject(subval_asset, source);
  			  instance = subval_asset;
			}
            // asset follows the same sub-item pattern as version: it is bracketed by start and end
            // tokens and merged into any existing asset object.
            var subtok0 = ProtoReader.StartSubItem(source);
            // The current asset goes to the nested read, so a repeated field 6 merges into the
            // object from the first occurrence rather than starting over.
            var subval_asset1 = EvnoRia.Read(instance?.asset, source);
            // Closes the asset sub-item with the token from StartSubItem, before anything is
            // written to the header.
            ProtoReader.EndSubItem(subtok0, source);
            var tmpuniq_asset2 = subval_asset1;
            // asset has no Specified flag, like version; a non-null result replaces the reference
            // held on the header.
            if (tmpuniq_asset2 != null) instance.asset = tmpuniq_asset2;
            continue;
          // Field 101 is the error code varint. Its tag is (101 << 3) | 0 = 808, which takes two
          // bytes, 0xA8 0x06.
          case 101:
            if (instance == null) {
  			  // The error field can arrive without any other field, so it also has to create the
  			  // header itself.
  			  global::net.velmevel.proto.MessageHeader subval_err = new global::net.velmevel.proto.MessageHeader();
  			  ProtoReader.NoteObject(subval_err, source);
  			  instance = subval_err;
			}
            // The error code is read as a raw int32 and validated against the whitelist below
            // before it is stored.
            val3 = (global::net.velmevel.proto.ErrorCode)source.ReadInt32();
            // Only the listed ErrorCode values pass. Zero is explicitly allowed, so an error code
            // of 0 on the wire is stored and marked specified rather than treated as absent.
            switch (((int)val3)) {
              // Zero opens the list here, which differs from the MessageId list, where 0 throws.
              case 0:
                val3 = (global::net.velmevel.proto.ErrorCode)(0);
            	break;
          		// 0 through 8 form one continuous run; 9 to 51 are not listed.
          		case 1:
                val3 = (global::net.velmevel.proto.ErrorCode)(1);
            	break;
          		case 2:
                val3 = (global::net.velmevel.proto.ErrorCode)(2);
            	break;
          		case 3:
                val3 = (global::net.velmevel.proto.ErrorCode)(3);
            	break;
          		case 4:
                val3 = (global::net.velmevel.proto.ErrorCode)(4);
            	break;
          		case 5:
                val3 = (global::net.velmevel.proto.ErrorCode)(5);
            	break;
          		case 6:
                val3 = (global::net.velmevel.proto.ErrorCode)(6);
            	break;
          		case 7:
                val3 = (global::net.velmevel.proto.ErrorCode)(7);
            	break;
          		case 8:
                val3 = (global::net.velmevel.proto.ErrorCode)(8);
            	break;
          		// 52 to 61 form a continuous run, and 63 to 68 follow after the gap at 62.
          		case 52:
                val3 = (global::net.velmevel.proto.ErrorCode)(52);
            	break;
          		case 53:
                val3 = (global::net.velmevel.proto.ErrorCode)(53);
            	break;
          		case 54:
                val3 = (global::net.velmevel.proto.ErrorCode)(54);
            	break;
          		case 55:
                val3 = (global::net.velmevel.proto.ErrorCode)(55);
            	break;
          		case 56:
                val3 = (global::net.velmevel.proto.ErrorCode)(56);
            	break;
          		case 57:
                val3 = (global::net.velmevel.proto.ErrorCode)(57);
            	break;
          		case 58:
                val3 = (global::net.velmevel.proto.ErrorCode)(58);
            	break;
          		case 59:
                val3 = (global::net.velmevel.proto.ErrorCode)(59);
            	break;
          		case 60:
                val3 = (global::net.velmevel.proto.ErrorCode)(60);
            	break;
          		case 61:
                val3 = (global::net.velmevel.proto.ErrorCode)(61);
            	break;
          		case 63:
                val3 = (global::net.velmevel.proto.ErrorCode)(63);
            	break;
          		case 64:
                val3 = (global::net.velmevel.proto.ErrorCode)(64);
            	break;
          		case 65:
                val3 = (global::net.velmevel.proto.ErrorCode)(65);
            	break;
          		case 66:
                val3 = (global::net.velmevel.proto.ErrorCode)(66);
            	break;
          		case 67:
                val3 = (global::net.velmevel.proto.ErrorCode)(67);
            	break;
          		case 68:
                val3 = (global::net.velmevel.proto.ErrorCode)(68);
            	break;
          		// 151 to 156 form a run, and 161 to 167 follow; 157 to 160 throw.
          		case 151:
                val3 = (global::net.velmevel.proto.ErrorCode)(151);
            	break;
          		case 152:
                val3 = (global::net.velmevel.proto.ErrorCode)(152);
            	break;
          		case 153:
                val3 = (global::net.velmevel.proto.ErrorCode)(153);
            	break;
          		case 154:
                val3 = (global::net.velmevel.proto.ErrorCode)(154);
            	break;
          		case 155:
                val3 = (global::net.velmevel.proto.ErrorCode)(155);
            	break;
          		case 156:
                val3 = (global::net.velmevel.proto.ErrorCode)(156);
            	break;
          		case 161:
                val3 = (global::net.velmevel.proto.ErrorCode)(161);
            	break;
          		case 162:
                val3 = (global::net.velmevel.proto.ErrorCode)(162);
            	break;
          		case 163:
                val3 = (global::net.velmevel.proto.ErrorCode)(163);
            	break;
          		case 164:
                val3 = (global::net.velmevel.proto.ErrorCode)(164);
            	break;
          		case 165:
                val3 = (global::net.velmevel.proto.ErrorCode)(165);
            	break;
          		case 166:
                val3 = (global::net.velmevel.proto.ErrorCode)(166);
            	break;
          		case 167:
                val3 = (global::net.velmevel.proto.ErrorCode)(167);
            	break;
          		// 301 to 303 and 311 to 313 are accepted; 304 to 310 throw.
          		case 301:
                val3 = (global::net.velmevel.proto.ErrorCode)(301);
            	break;
          		case 302:
                val3 = (global::net.velmevel.proto.ErrorCode)(302);
            	break;
          		case 303:
                val3 = (global::net.velmevel.proto.ErrorCode)(303);
            	break;
          		case 311:
                val3 = (global::net.velmevel.proto.ErrorCode)(311);
            	break;
          		case 312:
                val3 = (global::net.velmevel.proto.ErrorCode)(312);
            	break;
          		case 313:
                val3 = (global::net.velmevel.proto.ErrorCode)(313);
            	break;
          		// 551 to 553 and 561 to 564 form two short runs; 554 to 560 throw.
          		case 551:
                val3 = (global::net.velmevel.proto.ErrorCode)(551);
            	break;
          		case 552:
                val3 = (global::net.velmevel.proto.ErrorCode)(552);
            	break;
          		case 553:
                val3 = (global::net.velmevel.proto.ErrorCode)(553);
            	break;
          		case 561:
                val3 = (global::net.velmevel.proto.ErrorCode)(561);
            	break;
          		case 562:
                val3 = (global::net.velmevel.proto.ErrorCode)(562);
            	break;
          		case 563:
                val3 = (global::net.velmevel.proto.ErrorCode)(563);
            	break;
          		case 564:
                val3 = (global::net.velmevel.proto.ErrorCode)(564);
            	break;
          		// 651 to 655 and 661 to 664 form two runs; 656 to 660 throw.
          		case 651:
                val3 = (global::net.velmevel.proto.ErrorCode)(651);
            	break;
          		case 652:
                val3 = (global::net.velmevel.proto.ErrorCode)(652);
            	break;
          		case 653:
                val3 = (global::net.velmevel.proto.ErrorCode)(653);
            	break;
          		case 654:
                val3 = (global::net.velmevel.proto.ErrorCode)(654);
            	break;
          		case 655:
                val3 = (global::net.velmevel.proto.ErrorCode)(655);
            	break;
          		case 661:
                val3 = (global::net.velmevel.proto.ErrorCode)(661);
            	break;
          		case 662:
                val3 = (global::net.velmevel.proto.ErrorCode)(662);
            	break;
          		case 663:
                val3 = (global::net.velmevel.proto.ErrorCode)(663);
            	break;
          		case 664:
                val3 = (global::net.velmevel.proto.ErrorCode)(664);
            	break;
          		// 1000 to 1010 form a run, then 1100 to 1107; numbers between them throw.
          		case 1000:
                val3 = (global::net.velmevel.proto.ErrorCode)(1000);
            	break;
          		case 1001:
                val3 = (global::net.velmevel.proto.ErrorCode)(1001);
            	break;
          		case 1002:
                val3 = (global::net.velmevel.proto.ErrorCode)(1002);
            	break;
          		case 1003:
                val3 = (global::net.velmevel.proto.ErrorCode)(1003);
            	break;
          		case 1004:
                val3 = (global::net.velmevel.proto.ErrorCode)(1004);
            	break;
          		case 1005:
                val3 = (global::net.velmevel.proto.ErrorCode)(1005);
            	break;
          		case 1006:
                val3 = (global::net.velmevel.proto.ErrorCode)(1006);
            	break;
          		case 1007:
                val3 = (global::net.velmevel.proto.ErrorCode)(1007);
            	break;
          		case 1008:
                val3 = (global::net.velmevel.proto.ErrorCode)(1008);
            	break;
          		case 1009:
                val3 = (global::net.velmevel.proto.ErrorCode)(1009);
            	break;
          		case 1010:
                val3 = (global::net.velmevel.proto.ErrorCode)(1010);
            	break;
          		case 1100:
                val3 = (global::net.velmevel.proto.ErrorCode)(1100);
            	break;
          		case 1101:
                val3 = (global::net.velmevel.proto.ErrorCode)(1101);
            	break;
          		case 1102:
                val3 = (global::net.velmevel.proto.ErrorCode)(1102);
            	break;
          		case 1103:
                val3 = (global::net.velmevel.proto.ErrorCode)(1103);
            	break;
          		case 1104:
                val3 = (global::net.velmevel.proto.ErrorCode)(1104);
            	break;
          		case 1105:
                val3 = (global::net.velmevel.proto.ErrorCode)(1105);
            	break;
          		case 1106:
                val3 = (global::net.velmevel.proto.ErrorCode)(1106);
            	break;
          		case 1107:
                val3 = (global::net.velmevel.proto.ErrorCode)(1107);
            	break;
          		// 1200 stands alone, followed by the run 1500 to 1510.
          		case 1200:
                val3 = (global::net.velmevel.proto.ErrorCode)(1200);
            	break;
          		case 1500:
                val3 = (global::net.velmevel.proto.ErrorCode)(1500);
            	break;
          		case 1501:
                val3 = (global::net.velmevel.proto.ErrorCode)(1501);
            	break;
          		case 1502:
                val3 = (global::net.velmevel.proto.ErrorCode)(1502);
            	break;
          		case 1503:
                val3 = (global::net.velmevel.proto.ErrorCode)(1503);
            	break;
          		case 1504:
                val3 = (global::net.velmevel.proto.ErrorCode)(1504);
            	break;
          		case 1505:
                val3 = (global::net.velmevel.proto.ErrorCode)(1505);
            	break;
          		case 1506:
                val3 = (global::net.velmevel.proto.ErrorCode)(1506);
            	break;
          		case 1507:
                val3 = (global::net.velmevel.proto.ErrorCode)(1507);
            	break;
          		case 1508:
                val3 = (global::net.velmevel.proto.ErrorCode)(1508);
            	break;
          		case 1509:
                val3 = (global::net.velmevel.proto.ErrorCode)(1509);
            	break;
          		case 1510:
                val3 = (global::net.velmevel.proto.ErrorCode)(1510);
            	break;
          		// 1551 and 1552 form a pair, and 1601 and 1602 another.
          		case 1551:
                val3 = (global::net.velmevel.proto.ErrorCode)(1551);
            	break;
          		case 1552:
                val3 = (global::net.velmevel.proto.ErrorCode)(1552);
            	break;
          		case 1601:
                val3 = (global::net.velmevel.proto.ErrorCode)(1601);
            	break;
          		case 1602:
                val3 = (global::net.velmevel.proto.ErrorCode)(1602);
            	break;
          		// 1701 through 1735 are all listed except 1718, so 1717 and 1719 pass while 1718
          		// throws.
          		case 1701:
                val3 = (global::net.velmevel.proto.ErrorCode)(1701);
            	break;
          		case 1702:
                val3 = (global::net.velmevel.proto.ErrorCode)(1702);
            	break;
          		case 1703:
                val3 = (global::net.velmevel.proto.ErrorCode)(1703);
            	break;
          		case 1704:
                val3 = (global::net.velmevel.proto.ErrorCode)(1704);
            	break;
          		case 1705:
                val3 = (global::net.velmevel.proto.ErrorCode)(1705);
            	break;
          		case 1706:
                val3 = (global::net.velmevel.proto.ErrorCode)(1706);
            	break;
          		case 1707:
                val3 = (global::net.velmevel.proto.ErrorCode)(1707);
            	break;
          		case 1708:
                val3 = (global::net.velmevel.proto.ErrorCode)(1708);
            	break;
          		case 1709:
                val3 = (global::net.velmevel.proto.ErrorCode)(1709);
            	break;
          		case 1710:
                val3 = (global::net.velmevel.proto.ErrorCode)(1710);
            	break;
          		case 1711:
                val3 = (global::net.velmevel.proto.ErrorCode)(1711);
            	break;
          		case 1712:
                val3 = (global::net.velmevel.proto.ErrorCode)(1712);
            	break;
          		case 1713:
                val3 = (global::net.velmevel.proto.ErrorCode)(1713);
            	break;
          		case 1714:
                val3 = (global::net.velmevel.proto.ErrorCode)(1714);
            	break;
          		case 1715:
                val3 = (global::net.velmevel.proto.ErrorCode)(1715);
            	break;
          		case 1716:
                val3 = (global::net.velmevel.proto.ErrorCode)(1716);
            	break;
          		case 1717:
                val3 = (global::net.velmevel.proto.ErrorCode)(1717);
            	break;
          		case 1719:
                val3 = (global::net.velmevel.proto.ErrorCode)(1719);
            	break;
          		case 1720:
                val3 = (global::net.velmevel.proto.ErrorCode)(1720);
            	break;
          		case 1721:
                val3 = (global::net.velmevel.proto.ErrorCode)(1721);
            	break;
          		case 1722:
                val3 = (global::net.velmevel.proto.ErrorCode)(1722);
            	break;
          		case 1723:
                val3 = (global::net.velmevel.proto.ErrorCode)(1723);
            	break;
          		case 1724:
                val3 = (global::net.velmevel.proto.ErrorCode)(1724);
            	break;
          		case 1725:
                val3 = (global::net.velmevel.proto.ErrorCode)(1725);
            	break;
          		case 1726:
                val3 = (global::net.velmevel.proto.ErrorCode)(1726);
            	break;
          		case 1727:
                val3 = (global::net.velmevel.proto.ErrorCode)(1727);
            	break;
          		case 1728:
                val3 = (global::net.velmevel.proto.ErrorCode)(1728);
            	break;
          		case 1729:
                val3 = (global::net.velmevel.proto.ErrorCode)(1729);
            	break;
          		case 1730:
                val3 = (global::net.velmevel.proto.ErrorCode)(1730);
            	break;
          		case 1731:
                val3 = (global::net.velmevel.proto.ErrorCode)(1731);
            	break;
          		case 1732:
                val3 = (global::net.velmevel.proto.ErrorCode)(1732);
            	break;
          		case 1733:
                val3 = (global::net.velmevel.proto.ErrorCode)(1733);
            	break;
          		case 1734:
                val3 = (global::net.velmevel.proto.ErrorCode)(1734);
            	break;
          		case 1735:
                val3 = (global::net.velmevel.proto.ErrorCode)(1735);
            	break;
          		// 1801 stands alone, followed by the run 1851 to 1854.
          		case 1801:
                val3 = (global::net.velmevel.proto.ErrorCode)(1801);
            	break;
          		case 1851:
                val3 = (global::net.velmevel.proto.ErrorCode)(1851);
            	break;
          		case 1852:
                val3 = (global::net.velmevel.proto.ErrorCode)(1852);
            	break;
          		case 1853:
                val3 = (global::net.velmevel.proto.ErrorCode)(1853);
            	break;
          		case 1854:
                val3 = (global::net.velmevel.proto.ErrorCode)(1854);
            	break;
          		// 1901 to 1907 form a run, then the pairs 1911, 1912 and 1920, 1921. 1921 is the
          		// highest accepted code; anything above it throws.
          		case 1901:
                val3 = (global::net.velmevel.proto.ErrorCode)(1901);
            	break;
          		case 1902:
                val3 = (global::net.velmevel.proto.ErrorCode)(1902);
            	break;
          		case 1903:
                val3 = (global::net.velmevel.proto.ErrorCode)(1903);
            	break;
          		case 1904:
                val3 = (global::net.velmevel.proto.ErrorCode)(1904);
            	break;
          		case 1905:
                val3 = (global::net.velmevel.proto.ErrorCode)(1905);
            	break;
          		case 1906:
                val3 = (global::net.velmevel.proto.ErrorCode)(1906);
            	break;
          		case 1907:
                val3 = (global::net.velmevel.proto.ErrorCode)(1907);
            	break;
          		case 1911:
                val3 = (global::net.velmevel.proto.ErrorCode)(1911);
            	break;
          		case 1912:
                val3 = (global::net.velmevel.proto.ErrorCode)(1912);
            	break;
          		case 1920:
                val3 = (global::net.velmevel.proto.ErrorCode)(1920);
            	break;
          		case 1921:
                val3 = (global::net.velmevel.proto.ErrorCode)(1921);
            	break;
              // An unlisted code, such as 62 or 1718, throws here. New error codes need a case
              // added or they will be rejected.
              default:
                // Because this throws, err and errSpecified are both left untouched. When merging
                // into an existing header, its previous error code stays as it was.
                source.ThrowEnumException(typeof(global::net.velmevel.proto.ErrorCode), (int)val3);
                break;
            }
            // errSpecified is set together with err, so a present error code can be told apart
            // from the enum default.
            instance.err = val3;instance.errSpecified = true;
            // When field 101 is repeated, the last valid code wins. Example: codes 5 then 52 leave
            // err at 52.
            continue;
          // Unknown field numbers are not an error. Their raw bytes are kept as extension data on
          // the instance, so a newer sender's fields survive a round-trip through this reader.
          default:
            // Even a field this method does not know creates the header, so a message made only of
            // unknown fields still returns a header that carries them as extension data.
            if (instance == null) {
  			  global::net.velmevel.proto.MessageHeader subval_ = new global::net.velmevel.proto.MessageHeader();
  			  ProtoReader.NoteObject(subval_, source);
  			  instance = subval_;
			}
            // AppendExtensionData consumes the field's payload. Without it, the reader would be
            // left mid-field and the next ReadFieldHeader would misparse the stream.
            source.AppendExtensionData(instance);
            // break here has the same effect as continue in the other cases, because nothing
            // follows the switch inside the loop.
            break;
        }
      }

      // An empty message, with no fields at all, still yields a fresh, registered MessageHeader.
      // Callers therefore never receive null from this method.
      if (instance == null) {
  		// This is reached only when the loop ended without reading any field and the caller passed
  		// null. An empty payload therefore still produces a registered header.
  		global::net.velmevel.proto.MessageHeader subval_18 = new global::net.velmevel.proto.MessageHeader();
  		ProtoReader.NoteObject(subval_18, source);
  		instance = subval_18;
      }
      // When the caller passed a header, instance is never reassigned, so the returned reference
      // is that same object, now holding the merged fields.
      return instance;
    }
  }

