/*
 * Wraps a repeated list of TutorialLesson sub-messages at field 1 in a protobuf-net contract. The
 * list is readonly and created with the object, so it is never null, an empty list writes nothing,
 * and decoded lessons are added to it.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TutorialInfo")]
  public class TutorialInfo : global::ProtoBuf.IExtensible {
    private readonly global::System.Collections.Generic.List<TutorialLesson> _lessons = new global::System.Collections.Generic.List<TutorialLesson>();
    [global::ProtoBuf.ProtoMember(1, Name=@"lessons", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<TutorialLesson> lessons {
      get { return _lessons; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
