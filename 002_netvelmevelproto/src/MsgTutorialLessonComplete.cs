/*
 * Contract carrying one required string, lessonName, in field 1, written by protobuf-net as
 * length-prefixed UTF-8.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgTutorialLessonComplete")]
  public class MsgTutorialLessonComplete : global::ProtoBuf.IExtensible {
    private string _lessonName;
    /// <summary>
    /// Set lessonName before serializing; an empty name still produces field 1 on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"lessonName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string lessonName {
      get { return _lessonName; }
      set { _lessonName = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
