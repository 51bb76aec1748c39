/*
 * Pairs an always-written round number with a repeated list of long values in field 2, which
 * deserialization fills by appending to the existing list.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CrusaderLootRecord")]
  public class CrusaderLootRecord : global::ProtoBuf.IExtensible {
    private int _round;
    private readonly global::System.Collections.Generic.List<long> _records = new global::System.Collections.Generic.List<long>();
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"round", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int round {
      get { return _round; }
      set { _round = value; }
    }
    /// <summary>
    /// The list is not packed, so each long goes out with its own tag as a plain varint, and a
    /// negative value takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"records", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<long> records {
      get { return _records; }
    }
  
    /// <summary>
    /// Holds unread fields so they round-trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
