/*
 * PvP state contract: six optional ints, three repeated lists and two optional refill values, in
 * fields 1 to 11. Each optional scalar keeps presence in a nullable backing field, reads as 0 when
 * unset, and is written only when its ShouldSerialize method reports it set, so an instance can
 * carry any subset of fields. The lists are read-only and filled in place, and an empty list
 * writes nothing. No value is derived from another; levels, rating, win totals and histories are
 * stored independently.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PvpInfo")]
  public class PvpInfo : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Nullable so that never set and set to 0 are distinct states; the public properties hide this
    /// by returning 0 for both.
    /// </summary>
    private int? _pvpLevel;
    private int? _rating;
    private int? _aiLevel;
    private int? _totalAttackWins;
    private int? _TotalDefendWins;
    private int? _teamPower;
    private readonly global::System.Collections.Generic.List<string> _opponentUserIds = new global::System.Collections.Generic.List<string>();
    private readonly global::System.Collections.Generic.List<MatchRecord> _attackHistory = new global::System.Collections.Generic.List<MatchRecord>();
    private readonly global::System.Collections.Generic.List<MatchRecord> _defendHistory = new global::System.Collections.Generic.List<MatchRecord>();
    private int? _refillTime;
    private long? _lastRefillTime;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pvpLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pvpLevel {
      // A fresh instance reports pvpLevel 0 with pvpLevelSpecified false; assigning 0 flips the
      // flag to true, and field 1 is then written.
      get { return _pvpLevel ?? default(int); }
      set { _pvpLevel = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool pvpLevelSpecified {
      get { return _pvpLevel != null; }
      // Same rule as every Specified setter here: only a real change acts, true stores the current
      // value (0 when unset), false clears to null.
      set { if (value == (_pvpLevel == null)) _pvpLevel = value ? pvpLevel : (int?)null; }
    }
    /// <summary>
    /// protobuf-net finds this method by name to decide whether to write field 1, so renaming it or
    /// the property breaks that link.
    /// </summary>
    private bool ShouldSerializepvpLevel() { return pvpLevelSpecified; }
    /// <summary>
    /// Matching pattern method that returns the field to its unset state.
    /// </summary>
    private void ResetpvpLevel() { pvpLevelSpecified = false; }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rating", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int rating {
      get { return _rating ?? default(int); }
      set { _rating = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool ratingSpecified {
      get { return _rating != null; }
      // Toggling ratingSpecified off after setting rating to 1500 drops the value; turning it back
      // on yields 0, not 1500.
      set { if (value == (_rating == null)) _rating = value ? rating : (int?)null; }
    }
    private bool ShouldSerializerating() { return ratingSpecified; }
    private void Resetrating() { ratingSpecified = false; }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"aiLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int aiLevel {
      get { return _aiLevel ?? default(int); }
      set { _aiLevel = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool aiLevelSpecified {
      get { return _aiLevel != null; }
      set { if (value == (_aiLevel == null)) _aiLevel = value ? aiLevel : (int?)null; }
    }
    private bool ShouldSerializeaiLevel() { return aiLevelSpecified; }
    private void ResetaiLevel() { aiLevelSpecified = false; }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"totalAttackWins", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int totalAttackWins {
      // A value of 0 here may mean no wins or never sent; totalAttackWinsSpecified is the only way
      // to tell.
      get { return _totalAttackWins ?? default(int); }
      set { _totalAttackWins = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool totalAttackWinsSpecified {
      get { return _totalAttackWins != null; }
      set { if (value == (_totalAttackWins == null)) _totalAttackWins = value ? totalAttackWins : (int?)null; }
    }
    private bool ShouldSerializetotalAttackWins() { return totalAttackWinsSpecified; }
    private void ResettotalAttackWins() { totalAttackWinsSpecified = false; }

    /// <summary>
    /// The property, its wire name and its helper methods all use TotalDefendWins with a capital T,
    /// so the ShouldSerialize and Reset helpers must keep that spelling.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"TotalDefendWins", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int TotalDefendWins {
      get { return _TotalDefendWins ?? default(int); }
      set { _TotalDefendWins = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool TotalDefendWinsSpecified {
      get { return _TotalDefendWins != null; }
      set { if (value == (_TotalDefendWins == null)) _TotalDefendWins = value ? TotalDefendWins : (int?)null; }
    }
    private bool ShouldSerializeTotalDefendWins() { return TotalDefendWinsSpecified; }
    private void ResetTotalDefendWins() { TotalDefendWinsSpecified = false; }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"teamPower", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int teamPower {
      // teamPower is stored as given; the class does not compute it from any hero data.
      get { return _teamPower ?? default(int); }
      set { _teamPower = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool teamPowerSpecified {
      get { return _teamPower != null; }
      set { if (value == (_teamPower == null)) _teamPower = value ? teamPower : (int?)null; }
    }
    private bool ShouldSerializeteamPower() { return teamPowerSpecified; }
    private void ResetteamPower() { teamPowerSpecified = false; }

    /// <summary>
    /// Repeated strings, each written with its own tag as length-prefixed text; duplicates are kept
    /// and order is preserved.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, Name=@"opponentUserIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> opponentUserIds {
      get { return _opponentUserIds; }
    }

    /// <summary>
    /// attackHistory and defendHistory are separate lists of MatchRecord in fields 8 and 9; nothing
    /// caps their length, so every record added is sent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, Name=@"attackHistory", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MatchRecord> attackHistory {
      get { return _attackHistory; }
    }

    [global::ProtoBuf.ProtoMember(9, Name=@"defendHistory", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MatchRecord> defendHistory {
      get { return _defendHistory; }
    }

    /// <summary>
    /// refillTime is an int while lastRefillTime is a long; the class relates them in no way, and
    /// both read as 0 when unset.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"refillTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int refillTime {
      get { return _refillTime ?? default(int); }
      set { _refillTime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool refillTimeSpecified {
      get { return _refillTime != null; }
      set { if (value == (_refillTime == null)) _refillTime = value ? refillTime : (int?)null; }
    }
    private bool ShouldSerializerefillTime() { return refillTimeSpecified; }
    private void ResetrefillTime() { refillTimeSpecified = false; }

    /// <summary>
    /// A 64-bit varint: values past int.MaxValue fit, so 3000000000 takes five bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"lastRefillTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long lastRefillTime {
      get { return _lastRefillTime ?? default(long); }
      set { _lastRefillTime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool lastRefillTimeSpecified {
      get { return _lastRefillTime != null; }
      set { if (value == (_lastRefillTime == null)) _lastRefillTime = value ? lastRefillTime : (long?)null; }
    }
    private bool ShouldSerializelastRefillTime() { return lastRefillTimeSpecified; }
    private void ResetlastRefillTime() { lastRefillTimeSpecified = false; }

    /// <summary>
    /// Lazily created store for wire fields with no matching member, written back on serialize so
    /// unknown data is not lost.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
