/*
 * Protobuf-net request with three required fields: a BuildingType in tag 1 and two integers,
 * rating and startTime, in tags 2 and 3, all written as plain varints via TwosComplement.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgManorBuildReq")]
  public class MsgManorBuildReq : global::ProtoBuf.IExtensible {
    private BuildingType _type;
    private int _rating;
    private int _startTime;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public BuildingType type {
      get { return _type; }
      set { _type = value; }
    }

    /// <summary>
    /// Required ints are written even when 0; under TwosComplement a negative value costs ten bytes
    /// on the wire, a small positive one just one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"rating", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int rating {
      get { return _rating; }
      set { _rating = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"startTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int startTime {
      get { return _startTime; }
      set { _startTime = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
