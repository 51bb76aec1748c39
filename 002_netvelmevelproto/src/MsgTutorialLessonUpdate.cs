/*
 * Contract carrying a repeated list of MsgLessonInfo entries in field 1, each written as its own
 * length-prefixed value.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgTutorialLessonUpdate")]
  public class MsgTutorialLessonUpdate : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Getter-only and readonly: merging a second payload into the same instance appends its
    /// entries after the ones already there.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MsgLessonInfo> _lessonList = new global::System.Collections.Generic.List<MsgLessonInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"lessonList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MsgLessonInfo> lessonList {
      get { return _lessonList; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
