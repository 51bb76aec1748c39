/*
 * Request contract whose only content is a repeated list of HeroTest entries in field 1, each
 * written with its own tag.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgSimpleTestReq")]
  public class MsgSimpleTestReq : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Readonly and getter-only, so callers add to it rather than assign; an empty list leaves the
    /// message with no fields.
    /// </summary>
    private readonly global::System.Collections.Generic.List<HeroTest> _heroTests = new global::System.Collections.Generic.List<HeroTest>();
    [global::ProtoBuf.ProtoMember(1, Name=@"heroTests", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<HeroTest> heroTests {
      get { return _heroTests; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
