/*
 * Request message carrying one required integer chapter at field number 1 as a varint. A negative
 * chapter would be encoded in two's complement and take ten bytes on the wire.
 */
namespace net.velmevel.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgAllianceRaidsChapterResetReq")]
  public class MsgAllianceRaidsChapterResetReq : global::ProtoBuf.IExtensible
  {
    private int _chapter;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"chapter", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int chapter
    {
      get { return _chapter; }
      set { _chapter = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
