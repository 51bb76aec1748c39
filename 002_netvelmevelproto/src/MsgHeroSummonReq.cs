/*
 * Protobuf-net message with two required fields: a summoned string as tag 1 and an existHeroUnlock
 * flag as tag 2.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgHeroSummonReq")]
  public class MsgHeroSummonReq : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Plain backing store; the setters below accept any value unchecked.
    /// </summary>
    private string _summoned;
    private bool _existHeroUnlock;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"summoned", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string summoned {
      get { return _summoned; }
      set { _summoned = value; }
    }

    /// <summary>
    /// Marked required, so protobuf-net writes this flag even when it is false instead of dropping
    /// it as a default.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"existHeroUnlock", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool existHeroUnlock {
      get { return _existHeroUnlock; }
      set { _existHeroUnlock = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
