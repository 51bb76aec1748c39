/*
 * Carries a hero's full state as a protobuf contract: required id, level, color rank, star,
 * experience, state and power, plus repeated ingredients, ability levels and runes. Scalar
 * properties pass straight to their fields, while the three lists are read-only and filled in
 * place during deserialize. Tag 9 is not assigned here, so such a field arriving on the wire goes
 * to the extension object.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MemHero")]
  public class MemHero : global::ProtoBuf.IExtensible {
    private string _id;
    private int _level;
    private int _colorRank;
    private int _star;
    private int _exp;
    /// <summary>
    /// The read-only lists are created with the object and never replaced. Merging a second payload
    /// into the same hero appends to them rather than swapping them out.
    /// </summary>
    private readonly global::System.Collections.Generic.List<HeroIngredient> _ingredients = new global::System.Collections.Generic.List<HeroIngredient>();
    /// <summary>
    /// Ability levels are a repeated int without IsPacked, so each entry carries its own key. Three
    /// levels such as 1, 2, 3 take six bytes: one key byte and one value byte each. List order is
    /// kept on the wire.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _abilityLevels = new global::System.Collections.Generic.List<int>();
    private readonly global::System.Collections.Generic.List<Rune> _runes = new global::System.Collections.Generic.List<Rune>();
    private HeroState _state;
    private int _power;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id {
      get { return _id; }
      set { _id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int level {
      get { return _level; }
      set { _level = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"colorRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int colorRank {
      get { return _colorRank; }
      set { _colorRank = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"star", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int star {
      get { return _star; }
      set { _star = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int exp {
      get { return _exp; }
      set { _exp = value; }
    }

    [global::ProtoBuf.ProtoMember(6, Name=@"ingredients", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<HeroIngredient> ingredients {
      get { return _ingredients; }
    }

    [global::ProtoBuf.ProtoMember(7, Name=@"abilityLevels", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> abilityLevels {
      get { return _abilityLevels; }
    }

    [global::ProtoBuf.ProtoMember(8, Name=@"runes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Rune> runes {
      get { return _runes; }
    }

    /// <summary>
    /// Required, so state and power are written on every serialize, even at their zero value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public HeroState state {
      get { return _state; }
      set { _state = value; }
    }

    [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"power", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int power {
      get { return _power; }
      set { _power = value; }
    }

    /// <summary>
    /// Keeps fields this contract has no member for, so they survive a read followed by a write.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
