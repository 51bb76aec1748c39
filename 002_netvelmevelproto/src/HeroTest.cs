/*
 * Ties a required heroId string to a repeated list of HeroPropertyTest messages, each written as a
 * nested message under tag 2.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HeroTest")]
  public class HeroTest : global::ProtoBuf.IExtensible {
    private string _heroId;
    /// <summary>
    /// Created with the object and never reassigned; callers add to it, and reading into an
    /// existing instance appends rather than clears.
    /// </summary>
    private readonly global::System.Collections.Generic.List<HeroPropertyTest> _property = new global::System.Collections.Generic.List<HeroPropertyTest>();
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"heroId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string heroId {
      get { return _heroId; }
      set { _heroId = value; }
    }

    [global::ProtoBuf.ProtoMember(2, Name=@"property", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<HeroPropertyTest> property {
      get { return _property; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
