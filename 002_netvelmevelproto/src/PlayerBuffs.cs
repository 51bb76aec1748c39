/*
 * Collection contract holding PlayerBuffItem entries as repeated field 1, named bonus.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerBuffs")]
  public class PlayerBuffs : global::ProtoBuf.IExtensible {
    /// <summary>
    /// No de-duplication happens: two items with the same id both stay in the list and both are
    /// written, in list order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PlayerBuffItem> _bonus = new global::System.Collections.Generic.List<PlayerBuffItem>();
    [global::ProtoBuf.ProtoMember(1, Name=@"bonus", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PlayerBuffItem> bonus {
      get { return _bonus; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
