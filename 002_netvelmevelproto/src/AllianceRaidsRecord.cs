/*
 * Records one raid campaign: a required campaign string and done flag, a repeated list of
 * AllianceRaidsHero sub-messages, and a repeated list of 64-bit loot entries. Both lists are
 * get-only and never null, so deserialization appends into them.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AllianceRaidsRecord")]
  public class AllianceRaidsRecord : global::ProtoBuf.IExtensible {
    private string _campaign;
    private bool _done;
    private readonly global::System.Collections.Generic.List<AllianceRaidsHero> _heroes = new global::System.Collections.Generic.List<AllianceRaidsHero>();
    /// <summary>
    /// Not marked packed, so each long goes out with its own field-4 tag; three entries cost three
    /// tags plus three varints, and a negative entry takes ten bytes under TwosComplement.
    /// </summary>
    private readonly global::System.Collections.Generic.List<long> _lootRecord = new global::System.Collections.Generic.List<long>();
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"campaign", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string campaign {
      get { return _campaign; }
      set { _campaign = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"done", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool done {
      get { return _done; }
      set { _done = value; }
    }

    [global::ProtoBuf.ProtoMember(3, Name=@"heroes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AllianceRaidsHero> heroes {
      get { return _heroes; }
    }

    [global::ProtoBuf.ProtoMember(4, Name=@"lootRecord", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<long> lootRecord {
      get { return _lootRecord; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
