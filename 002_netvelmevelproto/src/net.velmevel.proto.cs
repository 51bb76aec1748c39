/*
 * Declares protobuf-net message contracts for a game's network protocol: a raid reward reply, an
 * end-of-combat request with per-hero status, and a replay format in which a command set holds an
 * optional header and a list of commands. Each command pairs a required header (command id, army
 * id, timestamp) with a body of optional nested command payloads. The classes carry data only. The
 * ProtoContract and ProtoMember attributes drive serialization, so tag numbers, not declaration
 * order, define the wire layout. Optional scalars use nullable backing fields paired with
 * Specified, ShouldSerialize and Reset members, and every class keeps an extension object for
 * fields it does not declare.
 */
namespace net.velmevel.proto {
  /// <summary>
  /// Reply carrying only a reward list at tag 2. No property maps tag 1, so a tag 1 field sent by a
  /// peer is not bound to any property and is kept in the extension object instead.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"MsgCampaignRaidRsp")]
  [global::System.Serializable]
  public class MsgCampaignRaidRsp : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Readonly and created up front, so the getter never returns null. Decoded items are added to
    /// this same instance, and an empty list writes no tag 2 entries at all.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GameThingInfo> _rewards = new global::System.Collections.Generic.List<GameThingInfo>();
    [global::ProtoBuf.ProtoMember(2, Name=@"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GameThingInfo> rewards
    {
      get { return _rewards; }
    }

    /// <summary>
    /// Backing store for fields the contract does not declare. Extensible.GetExtensionObject
    /// creates it only when createIfMissing is true, so it stays null for messages that never meet
    /// an unknown tag.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit interface implementation, reachable only through an IExtensible reference.
    /// protobuf-net calls it while reading to keep unknown fields and while writing to emit them
    /// again, so they survive a decode and re-encode round trip.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// State of one hero at the end of a fight. The first five fields are required and written even
  /// when zero. hpRate and power are optional and written only while their Specified flag is true.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"CombatHeroStatus")]
  [global::System.Serializable]
  public class CombatHeroStatus : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Declared first but numbered tag 10. The tag alone identifies the field on the wire, so
    /// reordering declarations is harmless, while renumbering makes messages unreadable to peers
    /// using the old number.
    /// </summary>
    private Team _ownedBy;
    /// <summary>
    /// Required string with no null fallback in its getter, unlike the optional strings in
    /// MsgCombatCommandSetHeader. A new instance holds null here until a value is assigned.
    /// </summary>
    private string _heroId;
    private int _hp;
    private int _troopCount;
    private int _causalty;
    /// <summary>
    /// Nullable so that "never set" can be told apart from an explicit 0. The public property hides
    /// this by returning 0 for null.
    /// </summary>
    private int? _hpRate;
    private int? _power;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"ownedBy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Team ownedBy
    {
      get { return _ownedBy; }
      set { _ownedBy = value; }
    }
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"heroId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string heroId
    {
      get { return _heroId; }
      set { _heroId = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int hp
    {
      get { return _hp; }
      set { _hp = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"troopCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int troopCount
    {
      get { return _troopCount; }
      set { _troopCount = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"causalty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int causalty
    {
      get { return _causalty; }
      set { _causalty = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"hpRate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int hpRate
    {
      // A null backing value reads as 0. Code that must know whether the peer actually sent tag 5
      // checks hpRateSpecified instead.
      get { return _hpRate ?? default(int); }
      set { _hpRate = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool hpRateSpecified
    {
      get { return _hpRate != null; }
      set
      {
        // Acts only when the requested state differs from the current one. With _hpRate null,
        // setting true stores this.hpRate, which is 0 at that point. With _hpRate 7, setting true
        // leaves 7 untouched and setting false clears it to null.
        if (value == (_hpRate == null))
          _hpRate = value ? this.hpRate : (int?)null;
      }
    }
    /// <summary>
    /// protobuf-net and the component model find ShouldSerializehpRate and ResethpRate by name. A
    /// renamed property must keep these names in step, or tag 5 is written unconditionally and
    /// reset stops working.
    /// </summary>
    private bool ShouldSerializehpRate() { return hpRateSpecified; }
    private void ResethpRate() { hpRateSpecified = false; }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"power", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int power
    {
      get { return _power ?? default(int); }
      set { _power = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool powerSpecified
    {
      get { return _power != null; }
      set
      {
        // Same rule as hpRateSpecified. Turning the flag on for an unset power makes it present
        // with value 0, and turning it off drops tag 6 from the next encode.
        if (value == (_power == null))
          _power = value ? this.power : (int?)null;
      }
    }
    private bool ShouldSerializepower() { return powerSpecified; }
    private void Resetpower() { powerSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Reports a finished battle to the peer. It carries four required scalars, a per-hero status
  /// list, an optional team energy and, optionally, the whole replay as a nested command set.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"MsgCombatEndReq")]
  [global::System.Serializable]
  public class MsgCombatEndReq : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Required 64-bit id written as a varint through TwosComplement. A negative id would take the
    /// full ten varint bytes.
    /// </summary>
    private long _battleId;
    private CombatResult _result;
    private int _score;
    /// <summary>
    /// FixedSize makes this a 32-bit fixed field, so it always costs four bytes after its tag
    /// whatever the value.
    /// </summary>
    private float _progress;
    /// <summary>
    /// Readonly list shared with the heroStatus getter. Each CombatHeroStatus becomes its own
    /// length-prefixed tag 10 entry, and every entry must satisfy that class's required fields.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CombatHeroStatus> _heroStatus = new global::System.Collections.Generic.List<CombatHeroStatus>();
    /// <summary>
    /// Null until assigned. With DefaultValue(null), a null reference is left out of the message.
    /// When set, the entire MsgCombatCommandSet, with all its commands, is embedded under tag 12.
    /// </summary>
    private MsgCombatCommandSet _replayData = null;
    private int? _teamEnergy;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"battleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long battleId
    {
      get { return _battleId; }
      set { _battleId = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public CombatResult result
    {
      get { return _result; }
      set { _result = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int score
    {
      get { return _score; }
      set { _score = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"progress", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float progress
    {
      get { return _progress; }
      set { _progress = value; }
    }
    /// <summary>
    /// Tags 5 to 9 are unused in this contract. A peer sending them has those fields parked in the
    /// extension object rather than rejected.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, Name=@"heroStatus", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CombatHeroStatus> heroStatus
    {
      get { return _heroStatus; }
    }

    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"teamEnergy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int teamEnergy
    {
      get { return _teamEnergy ?? default(int); }
      set { _teamEnergy = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool teamEnergySpecified
    {
      get { return _teamEnergy != null; }
      set
      {
        // Only a change of state has effect. Setting true on an unset teamEnergy yields present
        // with 0, and setting false clears it to null so tag 11 is skipped.
        if (value == (_teamEnergy == null))
          _teamEnergy = value ? this.teamEnergy : (int?)null;
      }
    }
    private bool ShouldSerializeteamEnergy() { return teamEnergySpecified; }
    private void ResetteamEnergy() { teamEnergySpecified = false; }

    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"replayData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgCombatCommandSet replayData
    {
      get { return _replayData; }
      set { _replayData = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Describes the battle a command set belongs to. Every scalar here is optional and uses the
  /// null-means-unset pattern, and the two hero lists are repeated fields that are empty when
  /// absent.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"MsgCombatCommandSetHeader")]
  [global::System.Serializable]
  public class MsgCombatCommandSetHeader : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Optional here, whereas MsgCombatEndReq.battleId is required. A header decoded without tag 1
    /// reports battleIdSpecified false and battleId 0.
    /// </summary>
    private long? _battleId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"battleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long battleId
    {
      get { return _battleId ?? default(long); }
      set { _battleId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool battleIdSpecified
    {
      get { return _battleId != null; }
      set
      {
        if (value == (_battleId == null))
          _battleId = value ? this.battleId : (long?)null;
      }
    }
    private bool ShouldSerializebattleId() { return battleIdSpecified; }
    private void ResetbattleId() { battleIdSpecified = false; }

    private BattleMode? _mode;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"mode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public BattleMode mode
    {
      // default(BattleMode) is the enum's zero value, so an unset mode and an explicit zero member
      // read the same through this getter. Only modeSpecified separates them.
      get { return _mode ?? default(BattleMode); }
      set { _mode = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool modeSpecified
    {
      get { return _mode != null; }
      set
      {
        if (value == (_mode == null))
          _mode = value ? this.mode : (BattleMode?)null;
      }
    }
    private bool ShouldSerializemode() { return modeSpecified; }
    private void Resetmode() { modeSpecified = false; }

    private string _opponentUserId;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"opponentUserId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string opponentUserId
    {
      // Strings fall back to an empty string rather than null. An empty value read here may mean
      // unset or sent empty, and only opponentUserIdSpecified tells the two apart.
      get { return _opponentUserId ?? ""; }
      set { _opponentUserId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool opponentUserIdSpecified
    {
      get { return _opponentUserId != null; }
      set
      {
        // Setting true on a null field stores this.opponentUserId, which is the empty-string
        // fallback at that moment. The field becomes present but empty.
        if (value == (_opponentUserId == null))
          _opponentUserId = value ? this.opponentUserId : (string)null;
      }
    }
    private bool ShouldSerializeopponentUserId() { return opponentUserIdSpecified; }
    private void ResetopponentUserId() { opponentUserIdSpecified = false; }

    /// <summary>
    /// Tag 5, declared before scene's tag 4. Each BattleHero is written as its own nested entry,
    /// and an empty list adds nothing to the message.
    /// </summary>
    private readonly global::System.Collections.Generic.List<BattleHero> _playerHeroes = new global::System.Collections.Generic.List<BattleHero>();
    [global::ProtoBuf.ProtoMember(5, Name=@"playerHeroes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BattleHero> playerHeroes
    {
      get { return _playerHeroes; }
    }

    /// <summary>
    /// Kept separate from playerHeroes by tag 6, so the same BattleHero type can appear in both
    /// lists without ambiguity on the wire.
    /// </summary>
    private readonly global::System.Collections.Generic.List<BattleHero> _enemyHeroes = new global::System.Collections.Generic.List<BattleHero>();
    [global::ProtoBuf.ProtoMember(6, Name=@"enemyHeroes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BattleHero> enemyHeroes
    {
      get { return _enemyHeroes; }
    }

    /// <summary>
    /// Tag 4 sits after tags 5 and 6 in the source. Decoding matches on tag number, so this
    /// placement has no effect on the encoding.
    /// </summary>
    private string _scene;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"scene", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string scene
    {
      get { return _scene ?? ""; }
      set { _scene = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool sceneSpecified
    {
      get { return _scene != null; }
      set
      {
        if (value == (_scene == null))
          _scene = value ? this.scene : (string)null;
      }
    }
    private bool ShouldSerializescene() { return sceneSpecified; }
    private void Resetscene() { sceneSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Replay container made of an optional header followed by the commands. Repeated entries decode
  /// in wire order, so the list keeps the order in which the sender added commands.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"MsgCombatCommandSet")]
  [global::System.Serializable]
  public class MsgCombatCommandSet : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Null by default and omitted when null. A command set can therefore arrive with commands but
    /// no header, and readers get null here.
    /// </summary>
    private MsgCombatCommandSetHeader _header = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"header", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgCombatCommandSetHeader header
    {
      get { return _header; }
      set { _header = value; }
    }
    /// <summary>
    /// Not packed. Each MsgCombatCommand is a separate length-prefixed tag 2 entry, the only way
    /// repeated nested messages can be encoded.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MsgCombatCommand> _commands = new global::System.Collections.Generic.List<MsgCombatCommand>();
    [global::ProtoBuf.ProtoMember(2, Name=@"commands", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MsgCombatCommand> commands
    {
      get { return _commands; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// One replayed command. The header identifies the command, the acting army and a time value, and
  /// the optional body holds the payload.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"MsgCombatCommand")]
  [global::System.Serializable]
  public class MsgCombatCommand : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Marked required yet has no initializer, so a newly constructed MsgCombatCommand holds a null
    /// header until one is assigned.
    /// </summary>
    private CombatCommandHeader _header;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"header", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public CombatCommandHeader header
    {
      get { return _header; }
      set { _header = value; }
    }
    /// <summary>
    /// Optional payload. It carries DefaultValue(null), so a command with no body encodes only its
    /// header.
    /// </summary>
    private CombatCommandBody _body = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"body", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CombatCommandBody body
    {
      get { return _body; }
      set { _body = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Three required fields that are always written, so every command on the wire carries an id, an
  /// army id and a timestamp even when they are zero.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"CombatCommandHeader")]
  [global::System.Serializable]
  public class CombatCommandHeader : global::ProtoBuf.IExtensible
  {
    private CombatCommandId _commandId;
    /// <summary>
    /// Plain int varint. The same armyId value across commands links them to one army within the
    /// replay.
    /// </summary>
    private int _armyId;
    /// <summary>
    /// Fixed 32-bit float like MsgCombatEndReq.progress, costing four bytes per command regardless
    /// of value.
    /// </summary>
    private float _timestamp;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"commandId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public CombatCommandId commandId
    {
      get { return _commandId; }
      set { _commandId = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"armyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int armyId
    {
      get { return _armyId; }
      set { _armyId = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"timestamp", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float timestamp
    {
      get { return _timestamp; }
      set { _timestamp = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Holds nineteen optional nested payloads at tags 1 to 19, each null by default and omitted when
  /// null. Nothing in this class limits how many are set at once, so a reader checks each property
  /// for null.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"CombatCommandBody")]
  [global::System.Serializable]
  public class CombatCommandBody : global::ProtoBuf.IExtensible
  {
    private CombatCommandArmyAbility _cmdArmyAbility = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cmdArmyAbility", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CombatCommandArmyAbility cmdArmyAbility
    {
      get { return _cmdArmyAbility; }
      set { _cmdArmyAbility = value; }
    }
    /// <summary>
    /// CombatCommandArmyDie has no fields of its own. A non-null value here is written as an empty
    /// nested message, so its presence under tag 2 is all that reaches the peer.
    /// </summary>
    private CombatCommandArmyDie _cmdArmyDie = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"cmdArmyDie", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CombatCommandArmyDie cmdArmyDie
    {
      get { return _cmdArmyDie; }
      set { _cmdArmyDie = value; }
    }
    private CombatCommandArmyMovePoint _cmdArmyMovePoint = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"cmdArmyMovePoint", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CombatCommandArmyMovePoint cmdArmyMovePoint
    {
      get { return _cmdArmyMovePoint; }
      set { _cmdArmyMovePoint = value; }
    }
    private CombatCommandArmyMoveTarget _cmdArmyMoveTarget = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"cmdArmyMoveTarget", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CombatCommandArmyMoveTarget cmdArmyMoveTarget
    {
      get { return _cmdArmyMoveTarget; }
      set { _cmdArmyMoveTarget = value; }
    }
    private CombatCommandArmySpawn _cmdArmySpawn = null;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"cmdArmySpawn", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CombatCommandArmySpawn cmdArmySpawn
    {
      get { return _cmdArmySpawn; }
      set { _cmdArmySpawn = value; }
    }
    private CombatCommandArmyVictory _cmdArmyVictory = null;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"cmdArmyVictory", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CombatCommandArmyVictory cmdArmyVictory
    {
      get { return _cmdArmyVictory; }
      set { _cmdArmyVictory = value; }
    }
    private CombatCommandArmyTakeDamage _cmdArmyTakeDamage = null;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"cmdArmyTakeDamage", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CombatCommandArmyTakeDamage cmdArmyTakeDamage
    {
      get { return _cmdArmyTakeDamage; }
      set { _cmdArmyTakeDamage = value; }
    }
    private CombatCommandArmyTakeBuff _cmdArmyTakeBuff = null;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"cmdArmyTakeBuff", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CombatCommandArmyTakeBuff cmdArmyTakeBuff
    {
      get { return _cmdArmyTakeBuff; }
      set { _cmdArmyTakeBuff = value; }
    }
    private CombatCommandArmyRemoveBuff _cmdArmyRemoveBuff = null;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"cmdArmyRemoveBuff", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CombatCommandArmyRemoveBuff cmdArmyRemoveBuff
    {
      get { return _cmdArmyRemoveBuff; }
      set { _cmdArmyRemoveBuff = value; }
    }
    private CombatCommandArmyMarch _cmdArmyMarch = null;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"cmdArmyMarch", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CombatCommandArmyMarch cmdArmyMarch
    {
      get { return _cmdArmyMarch; }
      set { _cmdArmyMarch = value; }
    }
    private CombatCommandArmyRemoveEnergy _cmdArmyRemoveEnergy = null;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"cmdArmyRemoveEnergy", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CombatCommandArmyRemoveEnergy cmdArmyRemoveEnergy
    {
      get { return _cmdArmyRemoveEnergy; }
      set { _cmdArmyRemoveEnergy = value; }
    }
    /// <summary>
    /// Tag 12, distinct from cmdArmyMovePoint's tag 3. MovePath carries a list of points while
    /// MovePoint carries a single location.
    /// </summary>
    private CombatCommandArmyMovePath _cmdArmyMovePath = null;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"cmdArmyMovePath", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CombatCommandArmyMovePath cmdArmyMovePath
    {
      get { return _cmdArmyMovePath; }
      set { _cmdArmyMovePath = value; }
    }
    private CombatCommandArmySetTarget _cmdArmySetTarget = null;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"cmdArmySetTarget", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CombatCommandArmySetTarget cmdArmySetTarget
    {
      get { return _cmdArmySetTarget; }
      set { _cmdArmySetTarget = value; }
    }
    private CombatCommandArmyFireProjectile _cmdArmyFireProjectile = null;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"cmdArmyFireProjectile", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CombatCommandArmyFireProjectile cmdArmyFireProjectile
    {
      get { return _cmdArmyFireProjectile; }
      set { _cmdArmyFireProjectile = value; }
    }
    private CombatCommandArmyEnableProcPayload _cmdArmyEnableProcPayload = null;
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"cmdArmyEnableProcPayload", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CombatCommandArmyEnableProcPayload cmdArmyEnableProcPayload
    {
      get { return _cmdArmyEnableProcPayload; }
      set { _cmdArmyEnableProcPayload = value; }
    }
    private CombatCommandArmyDisableProcPayload _cmdArmyDisableProcPayload = null;
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"cmdArmyDisableProcPayload", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CombatCommandArmyDisableProcPayload cmdArmyDisableProcPayload
    {
      get { return _cmdArmyDisableProcPayload; }
      set { _cmdArmyDisableProcPayload = value; }
    }
    private CombatCommandArmyTeleportPoint _cmdArmyTeleportPoint = null;
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"cmdArmyTeleportPoint", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CombatCommandArmyTeleportPoint cmdArmyTeleportPoint
    {
      get { return _cmdArmyTeleportPoint; }
      set { _cmdArmyTeleportPoint = value; }
    }
    private CombatCommandArmyTakeLifeSteal _cmdArmyTakeLifeSteal = null;
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"cmdArmyTakeLifeSteal", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CombatCommandArmyTakeLifeSteal cmdArmyTakeLifeSteal
    {
      get { return _cmdArmyTakeLifeSteal; }
      set { _cmdArmyTakeLifeSteal = value; }
    }
    private CombatCommandArmyStun _cmdArmyStun = null;
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"cmdArmyStun", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CombatCommandArmyStun cmdArmyStun
    {
      get { return _cmdArmyStun; }
      set { _cmdArmyStun = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Single optional enum. An unset slot reads as the enum's zero value, and only
  /// abilitySlotSpecified shows whether the peer sent one.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"CombatCommandArmyAbility")]
  [global::System.Serializable]
  public class CombatCommandArmyAbility : global::ProtoBuf.IExtensible
  {
    private AbilitySlot? _abilitySlot;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"abilitySlot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public AbilitySlot abilitySlot
    {
      get { return _abilitySlot ?? default(AbilitySlot); }
      set { _abilitySlot = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool abilitySlotSpecified
    {
      get { return _abilitySlot != null; }
      set
      {
        // Turning the flag on for an unset slot stores the zero enum value. Turning it off clears
        // the slot to null, so tag 1 is skipped on the next encode.
        if (value == (_abilitySlot == null))
          _abilitySlot = value ? this.abilitySlot : (AbilitySlot?)null;
      }
    }
    private bool ShouldSerializeabilitySlot() { return abilitySlotSpecified; }
    private void ResetabilitySlot() { abilitySlotSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no data fields. Only the extension slot remains, so any fields a peer adds to this
  /// message are kept there.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"CombatCommandArmyDie")]
  [global::System.Serializable]
  public class CombatCommandArmyDie : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Ordered list of waypoints. An empty path writes nothing for tag 1, so an empty path and a
  /// freshly constructed message encode identically.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"CombatCommandArmyMovePath")]
  [global::System.Serializable]
  public class CombatCommandArmyMovePath : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Readonly list whose order is preserved through encode and decode, matching the order in
    /// which points were added.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MsgVector3> _path = new global::System.Collections.Generic.List<MsgVector3>();
    [global::ProtoBuf.ProtoMember(1, Name=@"path", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MsgVector3> path
    {
      get { return _path; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Single target position. A null location is omitted from the encoding and decodes back as null.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"CombatCommandArmyMovePoint")]
  [global::System.Serializable]
  public class CombatCommandArmyMovePoint : global::ProtoBuf.IExtensible
  {
    private MsgVector3 _location = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"location", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgVector3 location
    {
      get { return _location; }
      set { _location = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
