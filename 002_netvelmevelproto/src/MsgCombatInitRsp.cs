/*
 * Sets up a combat: a required battle id and mode, optional strings for campaign, encounter,
 * opponent, scene and realm, an optional difficulty enum, three repeated lists and an optional
 * tower message. Each optional string and the difficulty keep a nullable backing field with a
 * Specified flag and a ShouldSerialize method, so protobuf-net writes them only once assigned. The
 * string getters hide the null by returning an empty string, and the lists are readonly and filled
 * in place during decoding.
 */
namespace net.velmevel.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgCombatInitRsp")]
  public class MsgCombatInitRsp : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Encoded as a varint; the same long id type appears in the start, surrender and replay
    /// messages.
    /// </summary>
    private long _battleId;
    private BattleMode _mode;
    private string _campaignName = null;
    private string _encounterName = null;
    private CampaignDifficulty? _encounterDifficulty = null;
    private string _opponentUserId = null;
    private readonly global::System.Collections.Generic.List<MemHero> _playerHeroes = new global::System.Collections.Generic.List<MemHero>();
    private string _scene = null;
    private readonly global::System.Collections.Generic.List<BattleHero> _configuredHeros = new global::System.Collections.Generic.List<BattleHero>();
    private readonly global::System.Collections.Generic.List<CombatHeroState> _state = new global::System.Collections.Generic.List<CombatHeroState>();
    private ShootingTower _shootingTower = null;
    private string _realmId = null;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"battleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long battleId
    {
      get { return _battleId; }
      set { _battleId = value; }
    }

    /// <summary>
    /// Required, so the mode's numeric value is written even when it is the enum's zero value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"mode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public BattleMode mode
    {
      get { return _mode; }
      set { _mode = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"campaignName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string campaignName
    {
      // Returns "" when unset, so an empty name and a missing one read the same. Use
      // campaignNameSpecified to tell them apart; assigning "" still marks the field specified and
      // sends an empty string.
      get { return _campaignName ?? ""; }
      set { _campaignName = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool campaignNameSpecified
    {
      get { return this._campaignName != null; }
      // With _campaignName null, setting true stores "" taken from the getter. With it holding
      // "abc", setting false clears it to null. Assigning null through campaignName also clears
      // it, because the setter stores the value as given.
      set { if (value == (this._campaignName == null)) this._campaignName = value ? this.campaignName : (string)null; }
    }
    /// <summary>
    /// Found by name through reflection; it keeps an unassigned campaignName off the wire.
    /// </summary>
    private bool ShouldSerializecampaignName() { return campaignNameSpecified; }
    private void ResetcampaignName() { campaignNameSpecified = false; }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"encounterName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string encounterName
    {
      get { return _encounterName ?? ""; }
      set { _encounterName = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool encounterNameSpecified
    {
      get { return this._encounterName != null; }
      set { if (value == (this._encounterName == null)) this._encounterName = value ? this.encounterName : (string)null; }
    }
    private bool ShouldSerializeencounterName() { return encounterNameSpecified; }
    private void ResetencounterName() { encounterNameSpecified = false; }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"encounterDifficulty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public CampaignDifficulty encounterDifficulty
    {
      // Unset reads as default(CampaignDifficulty), the enum's zero value, which cannot be told
      // apart from an explicit zero without encounterDifficultySpecified.
      get { return this._encounterDifficulty ?? default(CampaignDifficulty); }
      set { this._encounterDifficulty = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool encounterDifficultySpecified
    {
      get { return this._encounterDifficulty != null; }
      // Setting true from unset stores default(CampaignDifficulty), so the zero value is then sent
      // explicitly under tag 5.
      set { if (value == (this._encounterDifficulty == null)) this._encounterDifficulty = value ? this.encounterDifficulty : (CampaignDifficulty?)null; }
    }
    private bool ShouldSerializeencounterDifficulty() { return encounterDifficultySpecified; }
    private void ResetencounterDifficulty() { encounterDifficultySpecified = false; }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"opponentUserId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string opponentUserId
    {
      get { return _opponentUserId ?? ""; }
      set { _opponentUserId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool opponentUserIdSpecified
    {
      get { return this._opponentUserId != null; }
      set { if (value == (this._opponentUserId == null)) this._opponentUserId = value ? this.opponentUserId : (string)null; }
    }
    private bool ShouldSerializeopponentUserId() { return opponentUserIdSpecified; }
    private void ResetopponentUserId() { opponentUserIdSpecified = false; }

    /// <summary>
    /// Readonly list: decoding appends into it, so reusing one instance for a second decode
    /// accumulates entries from both.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, Name=@"playerHeroes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MemHero> playerHeroes
    {
      get { return _playerHeroes; }
    }

    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"scene", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string scene
    {
      get { return _scene ?? ""; }
      set { _scene = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool sceneSpecified
    {
      get { return this._scene != null; }
      set { if (value == (this._scene == null)) this._scene = value ? this.scene : (string)null; }
    }
    private bool ShouldSerializescene() { return sceneSpecified; }
    private void Resetscene() { sceneSpecified = false; }

    /// <summary>
    /// configuredHeros and state are independent repeated fields on tags 9 and 10; nothing here
    /// ties their lengths or order together.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, Name=@"configuredHeros", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BattleHero> configuredHeros
    {
      get { return _configuredHeros; }
    }

    [global::ProtoBuf.ProtoMember(10, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CombatHeroState> state
    {
      get { return _state; }
    }

    /// <summary>
    /// A null tower is omitted from the wire, and it stays null when tag 11 is absent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"shootingTower", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ShootingTower shootingTower
    {
      get { return _shootingTower; }
      set { _shootingTower = value; }
    }

    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"realmId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string realmId
    {
      // Same null-to-empty rule as campaignName; realmIdSpecified is the only way to see whether
      // tag 12 arrived.
      get { return _realmId ?? ""; }
      set { _realmId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool realmIdSpecified
    {
      get { return this._realmId != null; }
      set { if (value == (this._realmId == null)) this._realmId = value ? this.realmId : (string)null; }
    }
    private bool ShouldSerializerealmId() { return realmIdSpecified; }
    private void ResetrealmId() { realmIdSpecified = false; }

    /// <summary>
    /// Keeps any tags this class does not declare so they are written back out unchanged.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

}
