/*
 * Defines a protobuf-net message describing one opponent, with seven required members, tags 1 to
 * 7, and a repeated list of nested HeroInfo messages, tag 8. Every scalar is written on each
 * serialization. The list writes one tag-8 entry per item and nothing when it is empty.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CombatOpponentInfo")]
  public class CombatOpponentInfo : global::ProtoBuf.IExtensible {
    private string _userId;
    private string _name;
    private int _level;
    private int _rating;
    private int _cost;
    private int _power;
    private string _portrait;
    /// <summary>
    /// Created with the object and never replaced; callers and the deserializer add HeroInfo items
    /// to this same instance, and decoding into a populated object appends to it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<HeroInfo> _heros = new global::System.Collections.Generic.List<HeroInfo>();
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string userId {
      get { return _userId; }
      set { _userId = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name {
      get { return _name; }
      set { _name = value; }
    }

    /// <summary>
    /// The int members with tags 3 to 6 use plain varints, so a negative value costs ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int level {
      get { return _level; }
      set { _level = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"rating", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int rating {
      get { return _rating; }
      set { _rating = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"cost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int cost {
      get { return _cost; }
      set { _cost = value; }
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"power", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int power {
      get { return _power; }
      set { _power = value; }
    }

    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"portrait", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string portrait {
      get { return _portrait; }
      set { _portrait = value; }
    }

    /// <summary>
    /// Each HeroInfo is encoded as a length-prefixed nested message under tag 8.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, Name=@"heros", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<HeroInfo> heros {
      get { return _heros; }
    }

    /// <summary>
    /// Holds fields with undeclared tags so that they survive a round trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
