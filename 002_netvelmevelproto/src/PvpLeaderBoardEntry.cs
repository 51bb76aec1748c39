/*
 * Carries one leaderboard row as a protobuf-net contract. It has six fields, each a private
 * backing field exposed through a plain get/set property whose ProtoMember attribute fixes the
 * wire number and encoding. Strings use the default length-delimited form and integers use
 * TwosComplement varints. Fields the contract does not know are kept in extensionObject through
 * the IExtensible hook, so writing the object again puts them back unchanged.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PvpLeaderBoardEntry")]
  public class PvpLeaderBoardEntry : global::ProtoBuf.IExtensible {
    private string _userId;
    private string _name;
    private int _level;
    private int _rating;
    private int _rank;
    private string _icon;
    /// <summary>
    /// Field numbers 1 to 6 are the wire identity: renaming a property is harmless, but renumbering
    /// one breaks exchange with peers that use the current numbers. IsRequired makes a field be
    /// written even when it holds its default value.
    /// </summary>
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

    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int rank {
      get { return _rank; }
      set { _rank = value; }
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string icon {
      get { return _icon; }
      set { _icon = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
