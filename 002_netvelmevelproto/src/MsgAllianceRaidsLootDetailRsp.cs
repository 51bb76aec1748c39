/*
 * Response message with one required integer chapter at field number 1, the same shape as its
 * request. Extra wire fields round-trip through the extension object.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgAllianceRaidsLootDetailRsp")]
  public class MsgAllianceRaidsLootDetailRsp : global::ProtoBuf.IExtensible {
    private int _chapter;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"chapter", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int chapter {
      get { return _chapter; }
      set { _chapter = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

}
