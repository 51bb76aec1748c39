/*
 * Defines a protobuf-net message with required name, level, power and portrait members and an
 * optional nested CombatPvpRatingNty. The nested message has no Specified property; null marks it
 * as absent.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CombatPvpEndPlayerData")]
  public class CombatPvpEndPlayerData : global::ProtoBuf.IExtensible {
    private string _userName;
    private int _level;
    /// <summary>
    /// Null means absent: with DefaultValue(null) the serializer skips tag 3 while this is null,
    /// and a decoded message without tag 3 leaves it null.
    /// </summary>
    private CombatPvpRatingNty _ratingNty = null;
    private int _power;
    private string _portrait;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string userName {
      get { return _userName; }
      set { _userName = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int level {
      get { return _level; }
      set { _level = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ratingNty", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CombatPvpRatingNty ratingNty {
      // Callers must check for null before reading orgRating or ratingOffset, since nothing here
      // creates a default instance.
      get { return _ratingNty; }
      set { _ratingNty = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"power", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int power {
      get { return _power; }
      set { _power = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"portrait", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string portrait {
      get { return _portrait; }
      set { _portrait = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
