/*
 * Protobuf-net request listing BuildingType values in repeated tag 1 together with a required
 * startTime integer in tag 2.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgManorGatherReq")]
  public class MsgManorGatherReq : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Not packed: each entry is written as its own tag 1 varint, so three buildings give three tag
    /// 1 records, and duplicates are kept as given.
    /// </summary>
    private readonly global::System.Collections.Generic.List<BuildingType> _buildingType = new global::System.Collections.Generic.List<BuildingType>();
    private int _startTime;
    [global::ProtoBuf.ProtoMember(1, Name=@"buildingType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<BuildingType> buildingType {
      get { return _buildingType; }
    }

    /// <summary>
    /// Required, so 0 is still written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"startTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int startTime {
      get { return _startTime; }
      set { _startTime = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
