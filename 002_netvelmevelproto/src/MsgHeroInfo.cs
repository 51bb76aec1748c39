/*
 * Wraps one MemHero under optional tag 1.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgHeroInfo")]
  public class MsgHeroInfo : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Null by default. A null heroInfo is not written, and reading a message without tag 1 leaves
    /// it null, so check it before use.
    /// </summary>
    private MemHero _heroInfo = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"heroInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MemHero heroInfo {
      get { return _heroInfo; }
      set { _heroInfo = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
