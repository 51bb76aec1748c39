/*
 * Contract with one required bool, reset, in field 1.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgTutorialReset")]
  public class MsgTutorialReset : global::ProtoBuf.IExtensible {
    private bool _reset;
    /// <summary>
    /// Required, so false is still sent: a tag byte plus varint 0, while true sends varint 1; both
    /// take two bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"reset", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool reset {
      get { return _reset; }
      set { _reset = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
