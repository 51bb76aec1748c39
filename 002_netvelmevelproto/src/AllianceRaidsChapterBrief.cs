/*
 * Summarises a raid chapter in three required fields, the chapter number, state and a progress
 * integer, each written even when zero, without any of the lists that AllianceRaidsChapter
 * carries.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AllianceRaidsChapterBrief")]
  public class AllianceRaidsChapterBrief : global::ProtoBuf.IExtensible {
    private int _chapter;
    private AllianceRaidsState _state;
    /// <summary>
    /// Plain int written with TwosComplement; the code sets no range, so its scale is whatever the
    /// sender uses.
    /// </summary>
    private int _progress;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"chapter", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int chapter {
      get { return _chapter; }
      set { _chapter = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public AllianceRaidsState state {
      get { return _state; }
      set { _state = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"progress", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int progress {
      get { return _progress; }
      set { _progress = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
