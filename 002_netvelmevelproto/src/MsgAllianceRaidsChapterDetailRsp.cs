/*
 * Response message whose single required field is an AllianceRaidsChapter sub-message at field
 * number 1. The chapter's contents are encoded as a nested message by that type's own contract.
 */
namespace net.velmevel.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgAllianceRaidsChapterDetailRsp")]
  public class MsgAllianceRaidsChapterDetailRsp : global::ProtoBuf.IExtensible
  {
    private AllianceRaidsChapter _chapter;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"chapter", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public AllianceRaidsChapter chapter
    {
      get { return _chapter; }
      set { _chapter = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
