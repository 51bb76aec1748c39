/*
 * Pairs an optional nested MemHero sub-message at field 1 with a required leveledUp flag and a
 * required lastExp varint, as a protobuf-net contract. Unknown fields read from the wire go into
 * extensionObject, so re-serializing keeps them.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResultHero")]
  public class ResultHero : global::ProtoBuf.IExtensible {
    private MemHero _hero = null;
    private bool _leveledUp;
    private int _lastExp;
    /// <summary>
    /// Null means field 1 is left off the wire; DefaultValue(null) marks null as the value that
    /// need not be sent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"hero", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MemHero hero {
      get { return _hero; }
      set { _hero = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"leveledUp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool leveledUp {
      get { return _leveledUp; }
      set { _leveledUp = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"lastExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int lastExp {
      get { return _lastExp; }
      set { _lastExp = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
