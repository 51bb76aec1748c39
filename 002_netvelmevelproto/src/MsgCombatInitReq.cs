/*
 * Request message made of one required BattleMode plus optional fields grouped by field-number
 * range: 2–5, 100–104 apart from 101, 200 and 300. Every optional scalar or string is backed by a
 * nullable field, so absence is distinct from a default value. The public getter hides this by
 * returning "" or the type's default, while the matching Specified property reports or toggles
 * presence. protobuf-net calls each ShouldSerialize method to decide whether to write a field, so
 * a field reaches the wire only after its setter has run or its Specified flag has been set true.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgCombatInitReq")]
  public class MsgCombatInitReq : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Required, so the mode is written even when it holds the enum's zero value.
    /// </summary>
    private BattleMode _mode;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"mode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public BattleMode mode {
      get { return _mode; }
      set { _mode = value; }
    }
    /// <summary>
    /// Null means absent; the getter substitutes an empty string, so only campaignNameSpecified
    /// tells an unset name from an empty one.
    /// </summary>
    private string _campaignName;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"campaignName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string campaignName {
      get { return _campaignName ?? ""; }
      set { _campaignName = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool campaignNameSpecified {
      get { return _campaignName != null; }
      // Acts only when the requested presence differs from the current one. Setting true on a null
      // field stores the getter's value, here "", so an empty string is then sent. Setting false
      // on a set field nulls it. Setting true when text is already present leaves that text alone.
      set { if (value == (_campaignName == null)) _campaignName = value ? this.campaignName : (string) null; }
    }
    /// <summary>
    /// protobuf-net calls this to omit the field while it is absent, and calls the Reset method
    /// below to clear it.
    /// </summary>
    private bool ShouldSerializecampaignName() { return campaignNameSpecified; }
    private void ResetcampaignName() { campaignNameSpecified = false; }

    /// <summary>
    /// Same presence pattern as campaignName: null is absent and the getter reads as "".
    /// </summary>
    private string _encounterName;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"encounterName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string encounterName {
      get { return _encounterName ?? ""; }
      set { _encounterName = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool encounterNameSpecified {
      get { return _encounterName != null; }
      set { if (value == (_encounterName == null)) _encounterName = value ? this.encounterName : (string) null; }
    }
    private bool ShouldSerializeencounterName() { return encounterNameSpecified; }
    private void ResetencounterName() { encounterNameSpecified = false; }

    /// <summary>
    /// Nullable enum backing field. The getter falls back to the enum's zero value, which looks the
    /// same as an absent difficulty unless encounterDifficultySpecified is checked.
    /// </summary>
    private CampaignDifficulty? _encounterDifficulty;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"encounterDifficulty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public CampaignDifficulty encounterDifficulty {
      get { return _encounterDifficulty ?? default(CampaignDifficulty); }
      set { _encounterDifficulty = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool encounterDifficultySpecified {
      get { return _encounterDifficulty != null; }
      // Setting true on an absent difficulty stores the zero enum value, which is then written as
      // varint 0.
      set { if (value == (_encounterDifficulty == null)) _encounterDifficulty = value ? this.encounterDifficulty : (CampaignDifficulty?)null; }
    }
    private bool ShouldSerializeencounterDifficulty() { return encounterDifficultySpecified; }
    private void ResetencounterDifficulty() { encounterDifficultySpecified = false; }

		/// <summary>
		/// Reference-typed sub-message with no Specified pair: null means absent and nothing is
		/// written, while any non-null instance is serialized as a nested message.
		/// </summary>
		private AllianceGuardianInfo _guardian = null;
    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"guardian", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::net.velmevel.proto.AllianceGuardianInfo guardian {
      get { return _guardian; }
      set { _guardian = value; }
    }
    /// <summary>
    /// Setting the property to 0 still marks the field present and writes 0, whereas leaving it
    /// untouched omits it; the getter returns 0 in both cases.
    /// </summary>
    private int? _opponentUserIndex;
    [global::ProtoBuf.ProtoMember(100, IsRequired = false, Name=@"opponentUserIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int opponentUserIndex {
      get { return _opponentUserIndex ?? default(int); }
      set { _opponentUserIndex = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool opponentUserIndexSpecified {
      get { return _opponentUserIndex != null; }
      set { if (value == (_opponentUserIndex == null)) _opponentUserIndex = value ? this.opponentUserIndex : (int?)null; }
    }
    private bool ShouldSerializeopponentUserIndex() { return opponentUserIndexSpecified; }
    private void ResetopponentUserIndex() { opponentUserIndexSpecified = false; }

    /// <summary>
    /// Explicitly assigning false marks the flag present, so false is sent; an untouched request
    /// omits the field, yet the getter still reports false.
    /// </summary>
    private bool? _isRevenge;
    [global::ProtoBuf.ProtoMember(102, IsRequired = false, Name=@"isRevenge", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isRevenge {
      get { return _isRevenge ?? default(bool); }
      set { _isRevenge = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool isRevengeSpecified {
      get { return _isRevenge != null; }
      set { if (value == (_isRevenge == null)) _isRevenge = value ? this.isRevenge : (bool?)null; }
    }
    private bool ShouldSerializeisRevenge() { return isRevengeSpecified; }
    private void ResetisRevenge() { isRevengeSpecified = false; }

    /// <summary>
    /// String backing field following the same null-means-absent rule, read through the getter as
    /// "".
    /// </summary>
    private string _revengeId;
    [global::ProtoBuf.ProtoMember(103, IsRequired = false, Name=@"revengeId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string revengeId {
      get { return _revengeId ?? ""; }
      set { _revengeId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool revengeIdSpecified {
      get { return _revengeId != null; }
      set { if (value == (_revengeId == null)) _revengeId = value ? this.revengeId : (string) null; }
    }
    private bool ShouldSerializerevengeId() { return revengeIdSpecified; }
    private void ResetrevengeId() { revengeIdSpecified = false; }

    /// <summary>
    /// A long written as a two's complement varint, so a negative id costs ten bytes; presence is
    /// tracked by the nullable as with the other optional fields.
    /// </summary>
    private long? _revengeBattleId;
    [global::ProtoBuf.ProtoMember(104, IsRequired = false, Name=@"revengeBattleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long revengeBattleId {
      get { return _revengeBattleId ?? default(long); }
      set { _revengeBattleId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool revengeBattleIdSpecified {
      get { return _revengeBattleId != null; }
      // Turning presence on for an unset id stores 0, which is then written explicitly.
      set { if (value == (_revengeBattleId == null)) _revengeBattleId = value ? this.revengeBattleId : (long?)null; }
    }
    private bool ShouldSerializerevengeBattleId() { return revengeBattleIdSpecified; }
    private void ResetrevengeBattleId() { revengeBattleIdSpecified = false; }

    /// <summary>
    /// Optional string at field number 200; null is absent and it reads as "".
    /// </summary>
    private string _dungeonId;
    [global::ProtoBuf.ProtoMember(200, IsRequired = false, Name=@"dungeonId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string dungeonId {
      get { return _dungeonId ?? ""; }
      set { _dungeonId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool dungeonIdSpecified {
      get { return _dungeonId != null; }
      set { if (value == (_dungeonId == null)) _dungeonId = value ? this.dungeonId : (string) null; }
    }
    private bool ShouldSerializedungeonId() { return dungeonIdSpecified; }
    private void ResetdungeonId() { dungeonIdSpecified = false; }

    /// <summary>
    /// Optional string at field number 300, handled like the other string fields:
    /// dungeonIdSpecified and tournamentIdSpecified are independent, so both can be present at
    /// once.
    /// </summary>
    private string _tournamentId;
    [global::ProtoBuf.ProtoMember(300, IsRequired = false, Name=@"tournamentId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string tournamentId {
      get { return _tournamentId ?? ""; }
      set { _tournamentId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool tournamentIdSpecified {
      get { return _tournamentId != null; }
      set { if (value == (_tournamentId == null)) _tournamentId = value ? this.tournamentId : (string) null; }
    }
    private bool ShouldSerializetournamentId() { return tournamentIdSpecified; }
    private void ResettournamentId() { tournamentIdSpecified = false; }

    /// <summary>
    /// Keeps wire fields that have no matching member, including any field number not declared
    /// above, so they are re-emitted when the message is serialized again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

}
