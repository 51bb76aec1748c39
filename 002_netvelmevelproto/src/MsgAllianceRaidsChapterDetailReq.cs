/*
 * Request message with one required integer chapter at field number 1, encoded as a varint by
 * protobuf-net. Because it is required, chapter 0 is still written explicitly.
 */
namespace net.velmevel.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgAllianceRaidsChapterDetailReq")]
  public class MsgAllianceRaidsChapterDetailReq : global::ProtoBuf.IExtensible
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
