/*
 * Protobuf-net notification carrying a repeated BuildingInfo list as tag 1, with unknown fields
 * kept in the extension object.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgManorBuildingInfoNty")]
  public class MsgManorBuildingInfoNty : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Readonly and pre-allocated: decoding appends to this list, and a message without tag 1
    /// leaves it empty instead of null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<BuildingInfo> _buildings = new global::System.Collections.Generic.List<BuildingInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"buildings", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BuildingInfo> buildings {
      get { return _buildings; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
