/*
 * Protobuf-net response returning a repeated BuildingGatherInfo list in tag 1.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgManorGatherRsp")]
  public class MsgManorGatherRsp : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Owned by the message and never reassigned; callers add to or read it in place, and an absent
    /// tag 1 decodes to an empty list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<BuildingGatherInfo> _infos = new global::System.Collections.Generic.List<BuildingGatherInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BuildingGatherInfo> infos {
      get { return _infos; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
