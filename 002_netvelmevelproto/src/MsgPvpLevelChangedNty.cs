/*
 * Protobuf-net notification reporting a pvpLevel in tag 1 and a rating in tag 2, both required
 * integers.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgPvpLevelChangedNty")]
  public class MsgPvpLevelChangedNty : global::ProtoBuf.IExtensible {
    private int _pvpLevel;
    private int _rating;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"pvpLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pvpLevel {
      get { return _pvpLevel; }
      set { _pvpLevel = value; }
    }

    /// <summary>
    /// Unlike the optional rating in the leaderboard response, this one is a plain int, so it is
    /// always written, even as 0, and reads 0 when never set.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"rating", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int rating {
      get { return _rating; }
      set { _rating = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
