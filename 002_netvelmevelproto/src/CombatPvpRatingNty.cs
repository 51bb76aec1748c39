/*
 * Defines a protobuf-net message of two required integers, tags 1 and 2, each always written as a
 * varint.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CombatPvpRatingNty")]
  public class CombatPvpRatingNty : global::ProtoBuf.IExtensible {
    private int _orgRating;
    private int _ratingOffset;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"orgRating", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int orgRating {
      get { return _orgRating; }
      set { _orgRating = value; }
    }

    /// <summary>
    /// A negative offset can be stored, but without zigzag encoding it takes ten bytes: -3 needs
    /// ten bytes while 3 needs one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"ratingOffset", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ratingOffset {
      get { return _ratingOffset; }
      set { _ratingOffset = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
