/*
 * Defines a protobuf-net message holding a required BuildingType and a required flag, tags 1 and
 * 2.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BuildingInfo")]
  public class BuildingInfo : global::ProtoBuf.IExtensible {
    private BuildingType _type;
    private bool _isLock;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public BuildingType type {
      get { return _type; }
      set { _type = value; }
    }

    /// <summary>
    /// Required, so the flag is written even when it is false.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"isLock", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isLock {
      get { return _isLock; }
      set { _isLock = value; }
    }

    /// <summary>
    /// Created on demand; it keeps unrecognised fields so they are written back when the object is
    /// serialized again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
