/*
 * Defines a protobuf-net message with a BuildingType enum and two integers, all required, tags 1
 * to 3; each is written on every serialization.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BuildingGatherInfo")]
  public class BuildingGatherInfo : global::ProtoBuf.IExtensible {
    private BuildingType _buildingType;
    private int _resCount;
    private int _produceTime;
    /// <summary>
    /// With TwosComplement the enum travels as its underlying integer in varint form, so
    /// renumbering BuildingType members changes what existing data decodes to.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"buildingType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public BuildingType buildingType {
      get { return _buildingType; }
      set { _buildingType = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"resCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int resCount {
      get { return _resCount; }
      set { _resCount = value; }
    }

    /// <summary>
    /// Plain varint: a value below 128 takes one byte, and each further 7 bits of magnitude adds
    /// another byte.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"produceTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int produceTime {
      get { return _produceTime; }
      set { _produceTime = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
