/*
 * Protobuf-net message holding a repeated HeroPowerInfo list as field 1; fields it does not know
 * are kept by the extension object.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgHeroPowerChangedNty")]
  public class MsgHeroPowerChangedNty : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Created once and never replaced: decoding appends to it, and an absent field leaves it empty
    /// rather than null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<HeroPowerInfo> _infos = new global::System.Collections.Generic.List<HeroPowerInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<HeroPowerInfo> infos {
      get { return _infos; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
