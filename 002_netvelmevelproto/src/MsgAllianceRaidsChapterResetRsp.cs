/*
 * Response message whose single required field is an AllianceRaidsChapterBrief at field number 1,
 * so it returns the brief form of a chapter rather than the full AllianceRaidsChapter.
 */
namespace net.velmevel.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgAllianceRaidsChapterResetRsp")]
  public class MsgAllianceRaidsChapterResetRsp : global::ProtoBuf.IExtensible
  {
    private AllianceRaidsChapterBrief _chapter;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"chapter", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public AllianceRaidsChapterBrief chapter
    {
      get { return _chapter; }
      set { _chapter = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
