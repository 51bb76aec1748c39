/*
 * Maps a string id at tag 1 to an int power at tag 2 in a protobuf message where both fields are
 * required and nothing tracks optional presence.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HeroPowerInfo")]
  public class HeroPowerInfo : global::ProtoBuf.IExtensible {
    private string _id;
    private int _power;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id {
      get { return _id; }
      set { _id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"power", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int power {
      // Sent as a TwosComplement varint, so a negative power takes ten bytes.
      get { return _power; }
      set { _power = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
