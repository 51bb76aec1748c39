/*
 * Protobuf-net response with the same layout as the cancel request: one required BuildingType in
 * tag 1, sent as a plain varint of its integer value.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgManorBuildCancelRsp")]
  public class MsgManorBuildCancelRsp : global::ProtoBuf.IExtensible {
    private BuildingType _type;
    /// <summary>
    /// Written even when it holds the enum's zero value, since it is required.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public BuildingType type {
      get { return _type; }
      set { _type = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
