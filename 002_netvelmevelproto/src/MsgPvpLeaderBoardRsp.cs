/*
 * Protobuf-net response carrying a repeated PvpLeaderBoardEntry list in tag 1 plus three optional
 * integers, rank, pvpLevel and rating, in tags 2 to 4. Each optional integer sits in a nullable
 * field, and its getter, Specified flag and ShouldSerialize/Reset pair share that one field to
 * tell an absent value from an explicit 0.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgPvpLeaderBoardRsp")]
  public class MsgPvpLeaderBoardRsp : global::ProtoBuf.IExtensible {
    private readonly global::System.Collections.Generic.List<PvpLeaderBoardEntry> _pvpLeaderBoard = new global::System.Collections.Generic.List<PvpLeaderBoardEntry>();
    /// <summary>
    /// Null means not sent; the rank getter still returns 0 then, so rankSpecified is the only way
    /// to tell no rank from rank 0.
    /// </summary>
    private int? _rank;
    private int? _pvpLevel;
    private int? _rating;
    [global::ProtoBuf.ProtoMember(1, Name=@"pvpLeaderBoard", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PvpLeaderBoardEntry> pvpLeaderBoard {
      get { return _pvpLeaderBoard; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int rank {
      get { return _rank ?? default(int); }
      set { _rank = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool rankSpecified {
      get { return _rank != null; }
      // Only acts when the flag would change: true on an unset rank stores 0, false on a set rank,
      // say 12, clears it to null, and any other call is a no-op.
      set { if (value == (_rank == null)) _rank = value ? rank : (int?)null; }
    }
    /// <summary>
    /// protobuf-net consults this to decide whether to write tag 2, so an unset rank is simply
    /// omitted.
    /// </summary>
    private bool ShouldSerializerank() { return rankSpecified; }
    private void Resetrank() { rankSpecified = false; }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"pvpLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pvpLevel {
      get { return _pvpLevel ?? default(int); }
      set { _pvpLevel = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool pvpLevelSpecified {
      get { return _pvpLevel != null; }
      set { if (value == (_pvpLevel == null)) _pvpLevel = value ? pvpLevel : (int?)null; }
    }
    private bool ShouldSerializepvpLevel() { return pvpLevelSpecified; }
    private void ResetpvpLevel() { pvpLevelSpecified = false; }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"rating", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int rating {
      get { return _rating ?? default(int); }
      set { _rating = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool ratingSpecified {
      get { return _rating != null; }
      set { if (value == (_rating == null)) _rating = value ? rating : (int?)null; }
    }
    private bool ShouldSerializerating() { return ratingSpecified; }
    private void Resetrating() { ratingSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
