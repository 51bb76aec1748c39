/*
 * Defines protobuf-net data contracts for combat command messages, from empty marker messages to
 * multi-field records such as CombatCommandArmyTakeDamage. Each class only holds data.
 * protobuf-net maps properties to wire fields by their ProtoMember numbers. Before writing a
 * field, it calls that field's private ShouldSerializeX method. Fields this contract does not
 * declare are kept in the per-instance extension object. Each scalar or string field sits in a
 * nullable backing store, so "absent" and "default" stay distinct, and is exposed as a
 * non-nullable property plus an XSpecified flag. Message-typed fields are plain references that
 * stay null when absent.
 */
namespace net.velmevel.proto {
  
  /// <summary>
  /// Declares no fields, so the message type alone carries the meaning. Its body is empty unless
  /// extension data kept from an earlier read is written back.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CombatCommandArmyMarch")]
  public class CombatCommandArmyMarch : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Created lazily by Extensible.GetExtensionObject. Holds wire fields this contract does not
    /// declare, so they survive a read followed by a write.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit interface implementation, reachable only through an IExtensible reference. With
    /// createIfMissing false it returns the current holder, possibly null, without allocating one.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CombatCommandArmyMoveTarget")]
  public class CombatCommandArmyMoveTarget : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A null reference means the offset is absent, and protobuf-net then writes no field 2.
    /// </summary>
    private MsgVector3 _offset = null;
    /// <summary>
    /// Null means field 1 was never assigned or read. The targetId getter cannot show this, because
    /// it returns 0 in that case.
    /// </summary>
    private int? _targetId;
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"targetId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int targetId
    {
      // Returns 0 when absent. Check targetIdSpecified to tell an unset id from an explicit 0.
      get { return _targetId ?? default(int); }
      // Any assignment, including 0, makes the field present, so it will be serialized.
      set { _targetId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool targetIdSpecified
    {
      get { return _targetId != null; }
      // Acts only when the flag disagrees with the current state. Setting true on an absent field
      // stores the getter's default, so _targetId becomes 0 and 0 is then sent. Setting false on a
      // present field clears it to null. Setting true when 7 is already stored keeps 7.
      set { if (value == (_targetId == null)) _targetId = value ? this.targetId : (int?)null; }
    }
    /// <summary>
    /// protobuf-net finds this method by naming convention before writing targetId. Returning false
    /// leaves field 1 out of the output entirely.
    /// </summary>
    private bool ShouldSerializetargetId() { return targetIdSpecified; }
    /// <summary>
    /// Also found by naming convention. It returns the field to absent rather than storing 0, so a
    /// later write omits it.
    /// </summary>
    private void ResettargetId() { targetIdSpecified = false; }
    
    /// <summary>
    /// Being message-typed, this field has no Specified flag. Presence is simply a non-null
    /// reference.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"offset", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgVector3 offset
    {
      get { return _offset; }
      set { _offset = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CombatCommandArmySpawn")]
  public class CombatCommandArmySpawn : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Stays null when no position is given, so readers of position must handle null before using
    /// its coordinates.
    /// </summary>
    private MsgVector3 _position = null;
    /// <summary>
    /// The enum is stored as a nullable so that its zero member can be sent explicitly and still be
    /// told apart from "not sent".
    /// </summary>
    private Team? _team;
    private bool? _logCombat;
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"position", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgVector3 position
    {
      get { return _position; }
      set { _position = value; }
    }
    /// <summary>
    /// TwosComplement writes the enum's integer value as a plain varint. A negative member would
    /// take ten bytes on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"team", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Team team
    {
      // Returns default(Team), the member whose value is 0, when the field was never set.
      get { return _team ?? default(Team); }
      set { _team = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool teamSpecified
    {
      get { return _team != null; }
      set { if (value == (_team == null)) _team = value ? this.team : (Team?)null; }
    }
    private bool ShouldSerializeteam() { return teamSpecified; }
    private void Resetteam() { teamSpecified = false; }
    
    /// <summary>
    /// DataFormat.Default encodes a bool as a varint 0 or 1. An explicit false is still written
    /// when logCombatSpecified is true.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"logCombat", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool logCombat
    {
      get { return _logCombat ?? default(bool); }
      set { _logCombat = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool logCombatSpecified
    {
      get { return _logCombat != null; }
      // Setting true on an absent field stores false explicitly, so field 3 is then sent with
      // value 0. Setting false on a present field clears it.
      set { if (value == (_logCombat == null)) _logCombat = value ? this.logCombat : (bool?)null; }
    }
    private bool ShouldSerializelogCombat() { return logCombatSpecified; }
    private void ResetlogCombat() { logCombatSpecified = false; }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// A marker message with no fields, like CombatCommandArmyMarch. Only the message type
  /// distinguishes it.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CombatCommandArmyVictory")]
  public class CombatCommandArmyVictory : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CombatCommandArmyTakeDamage")]
  public class CombatCommandArmyTakeDamage : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Both vectors are optional and independent of each other. Either may be null on a received
    /// command, since neither has a presence flag.
    /// </summary>
    private MsgVector3 _attackDirection = null;
    private MsgVector3 _attackLocation = null;
    private int? _attackerId;
    /// <summary>
    /// The three name strings stay null when absent. Their getters return "" instead, so only the
    /// matching Specified flags reveal whether a name was actually sent.
    /// </summary>
    private string _abilityName;
    private string _payloadName;
    private string _behaviorName;
    private bool? _critIfAllowed;
    private FlankBonus? _flankBonus;
    private bool? _isProc;
    private int? _abilityLevel;
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Field 1 in this message. CombatCommandArmyTakeBuff numbers attackerId as 2, so copying
    /// between the two must match by property, not by number.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"attackerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int attackerId
    {
      get { return _attackerId ?? default(int); }
      set { _attackerId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool attackerIdSpecified
    {
      get { return _attackerId != null; }
      set { if (value == (_attackerId == null)) _attackerId = value ? this.attackerId : (int?)null; }
    }
    private bool ShouldSerializeattackerId() { return attackerIdSpecified; }
    private void ResetattackerId() { attackerIdSpecified = false; }
    
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"abilityName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string abilityName
    {
      // Returns "" when absent. Assigning null through the setter makes the field absent again,
      // the same as setting abilityNameSpecified to false.
      get { return _abilityName ?? ""; }
      set { _abilityName = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool abilityNameSpecified
    {
      get { return _abilityName != null; }
      // Setting true on an absent name stores the "" returned by the getter. That empty string is
      // then serialized as a present, zero-length field.
      set { if (value == (_abilityName == null)) _abilityName = value ? this.abilityName : (string)null; }
    }
    private bool ShouldSerializeabilityName() { return abilityNameSpecified; }
    private void ResetabilityName() { abilityNameSpecified = false; }
    
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"payloadName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string payloadName
    {
      get { return _payloadName ?? ""; }
      set { _payloadName = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool payloadNameSpecified
    {
      get { return _payloadName != null; }
      set { if (value == (_payloadName == null)) _payloadName = value ? this.payloadName : (string)null; }
    }
    private bool ShouldSerializepayloadName() { return payloadNameSpecified; }
    private void ResetpayloadName() { payloadNameSpecified = false; }
    
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"behaviorName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string behaviorName
    {
      // Same pattern as abilityName: absent reads as "", and assigning null removes the field from
      // the output.
      get { return _behaviorName ?? ""; }
      set { _behaviorName = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool behaviorNameSpecified
    {
      get { return _behaviorName != null; }
      set { if (value == (_behaviorName == null)) _behaviorName = value ? this.behaviorName : (string)null; }
    }
    private bool ShouldSerializebehaviorName() { return behaviorNameSpecified; }
    private void ResetbehaviorName() { behaviorNameSpecified = false; }
    
    /// <summary>
    /// Field numbers, not declaration order, fix the wire layout. Renumbering 5 or 6 would make
    /// existing encoded commands decode into the wrong properties.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"attackDirection", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgVector3 attackDirection
    {
      get { return _attackDirection; }
      set { _attackDirection = value; }
    }
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"attackLocation", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgVector3 attackLocation
    {
      get { return _attackLocation; }
      set { _attackLocation = value; }
    }
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"critIfAllowed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool critIfAllowed
    {
      // False when absent. critIfAllowedSpecified separates an explicit false from a value the
      // sender left out.
      get { return _critIfAllowed ?? default(bool); }
      set { _critIfAllowed = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool critIfAllowedSpecified
    {
      get { return _critIfAllowed != null; }
      set { if (value == (_critIfAllowed == null)) _critIfAllowed = value ? this.critIfAllowed : (bool?)null; }
    }
    private bool ShouldSerializecritIfAllowed() { return critIfAllowedSpecified; }
    private void ResetcritIfAllowed() { critIfAllowedSpecified = false; }
    
    /// <summary>
    /// An enum written as a varint of its integer value, like team in CombatCommandArmySpawn.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"flankBonus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public FlankBonus flankBonus
    {
      // Returns default(FlankBonus), the zero-valued member, when the field was not sent.
      get { return _flankBonus ?? default(FlankBonus); }
      set { _flankBonus = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool flankBonusSpecified
    {
      get { return _flankBonus != null; }
      set { if (value == (_flankBonus == null)) _flankBonus = value ? this.flankBonus : (FlankBonus?)null; }
    }
    private bool ShouldSerializeflankBonus() { return flankBonusSpecified; }
    private void ResetflankBonus() { flankBonusSpecified = false; }
    
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"isProc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isProc
    {
      // isProc defaults to false when absent, so code that must know whether the sender stated it
      // should check isProcSpecified.
      get { return _isProc ?? default(bool); }
      set { _isProc = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool isProcSpecified
    {
      get { return _isProc != null; }
      set { if (value == (_isProc == null)) _isProc = value ? this.isProc : (bool?)null; }
    }
    private bool ShouldSerializeisProc() { return isProcSpecified; }
    private void ResetisProc() { isProcSpecified = false; }
    
    /// <summary>
    /// Highest field number in this message. A new field added here needs an unused number above 10
    /// so that older readers keep it as extension data.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"abilityLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int abilityLevel
    {
      // Returns 0 when absent, which cannot be told from an explicit level 0 without
      // abilityLevelSpecified.
      get { return _abilityLevel ?? default(int); }
      set { _abilityLevel = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool abilityLevelSpecified
    {
      get { return _abilityLevel != null; }
      set { if (value == (_abilityLevel == null)) _abilityLevel = value ? this.abilityLevel : (int?)null; }
    }
    private bool ShouldSerializeabilityLevel() { return abilityLevelSpecified; }
    private void ResetabilityLevel() { abilityLevelSpecified = false; }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CombatCommandArmyTakeBuff")]
  public class CombatCommandArmyTakeBuff : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// buffId is field 1 here and also in CombatCommandArmyRemoveBuff, so both messages encode the
    /// id at the same number.
    /// </summary>
    private int? _buffId;
    private int? _attackerId;
    private string _abilityName;
    private string _behaviorName;
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Stored as a nullable int. Writing it even when 0 depends only on buffIdSpecified being true.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"buffId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int buffId
    {
      get { return _buffId ?? default(int); }
      set { _buffId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool buffIdSpecified
    {
      get { return _buffId != null; }
      set { if (value == (_buffId == null)) _buffId = value ? this.buffId : (int?)null; }
    }
    private bool ShouldSerializebuffId() { return buffIdSpecified; }
    private void ResetbuffId() { buffIdSpecified = false; }
    
    /// <summary>
    /// Field 2 in this message, unlike field 1 in CombatCommandArmyTakeDamage.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"attackerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int attackerId
    {
      get { return _attackerId ?? default(int); }
      set { _attackerId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool attackerIdSpecified
    {
      get { return _attackerId != null; }
      set { if (value == (_attackerId == null)) _attackerId = value ? this.attackerId : (int?)null; }
    }
    private bool ShouldSerializeattackerId() { return attackerIdSpecified; }
    private void ResetattackerId() { attackerIdSpecified = false; }
    
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"abilityName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string abilityName
    {
      // Absent reads as "". Assigning null clears presence, so field 3 is then not written.
      get { return _abilityName ?? ""; }
      set { _abilityName = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool abilityNameSpecified
    {
      get { return _abilityName != null; }
      set { if (value == (_abilityName == null)) _abilityName = value ? this.abilityName : (string)null; }
    }
    private bool ShouldSerializeabilityName() { return abilityNameSpecified; }
    private void ResetabilityName() { abilityNameSpecified = false; }
    
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"behaviorName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string behaviorName
    {
      // Like abilityName, an absent behaviorName reads as "" and is not written unless explicitly
      // assigned.
      get { return _behaviorName ?? ""; }
      set { _behaviorName = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool behaviorNameSpecified
    {
      get { return _behaviorName != null; }
      set { if (value == (_behaviorName == null)) _behaviorName = value ? this.behaviorName : (string)null; }
    }
    private bool ShouldSerializebehaviorName() { return behaviorNameSpecified; }
    private void ResetbehaviorName() { behaviorNameSpecified = false; }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CombatCommandArmyTakeLifeSteal")]
  public class CombatCommandArmyTakeLifeSteal : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The only declared field, numbered 2. A field 1 arriving on the wire binds to no property and
    /// is kept in the extension object.
    /// </summary>
    private int? _life;
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"life", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int life
    {
      // Returns 0 when absent, so a missing life value and a zero amount look the same without
      // lifeSpecified.
      get { return _life ?? default(int); }
      set { _life = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool lifeSpecified
    {
      get { return _life != null; }
      // Setting true on an absent value stores 0, which is then serialized as an explicit zero.
      set { if (value == (_life == null)) _life = value ? this.life : (int?)null; }
    }
    private bool ShouldSerializelife() { return lifeSpecified; }
    private void Resetlife() { lifeSpecified = false; }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CombatCommandArmyRemoveBuff")]
  public class CombatCommandArmyRemoveBuff : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Holds the id to remove. Absent reads as 0 through buffId.
    /// </summary>
    private int? _buffId;
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"buffId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int buffId
    {
      get { return _buffId ?? default(int); }
      set { _buffId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool buffIdSpecified
    {
      get { return _buffId != null; }
      // Setting false drops the id, so the message is then written with no fields at all.
      set { if (value == (_buffId == null)) _buffId = value ? this.buffId : (int?)null; }
    }
    private bool ShouldSerializebuffId() { return buffIdSpecified; }
    private void ResetbuffId() { buffIdSpecified = false; }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CombatCommandArmyRemoveEnergy")]
  public class CombatCommandArmyRemoveEnergy : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Three independent optional varint fields. Any subset may be present, and each absent one
    /// reads as its zero value.
    /// </summary>
    private Team? _team;
    private int? _amount;
    private int? _tag;
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"team", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Team team
    {
      // Returns the zero-valued Team member when the team was not sent.
      get { return _team ?? default(Team); }
      set { _team = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool teamSpecified
    {
      get { return _team != null; }
      set { if (value == (_team == null)) _team = value ? this.team : (Team?)null; }
    }
    private bool ShouldSerializeteam() { return teamSpecified; }
    private void Resetteam() { teamSpecified = false; }
    
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int amount
    {
      // An int written as a TwosComplement varint. A negative amount still encodes correctly, but
      // takes ten bytes.
      get { return _amount ?? default(int); }
      set { _amount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool amountSpecified
    {
      get { return _amount != null; }
      set { if (value == (_amount == null)) _amount = value ? this.amount : (int?)null; }
    }
    private bool ShouldSerializeamount() { return amountSpecified; }
    private void Resetamount() { amountSpecified = false; }
    
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"tag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int tag
    {
      // Returns 0 when absent. tagSpecified is the only way to see whether the sender supplied it.
      get { return _tag ?? default(int); }
      set { _tag = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool tagSpecified
    {
      get { return _tag != null; }
      set { if (value == (_tag == null)) _tag = value ? this.tag : (int?)null; }
    }
    private bool ShouldSerializetag() { return tagSpecified; }
    private void Resettag() { tagSpecified = false; }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CombatCommandArmySetTarget")]
  public class CombatCommandArmySetTarget : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Nullable backing stores for target, slot and pair type. Any of them may be missing on a
    /// received command.
    /// </summary>
    private int? _targetId;
    private int? _slotNum;
    private CombatPairType? _pairType;
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"targetId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int targetId
    {
      get { return _targetId ?? default(int); }
      set { _targetId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool targetIdSpecified
    {
      get { return _targetId != null; }
      set { if (value == (_targetId == null)) _targetId = value ? this.targetId : (int?)null; }
    }
    private bool ShouldSerializetargetId() { return targetIdSpecified; }
    private void ResettargetId() { targetIdSpecified = false; }
    
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"slotNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int slotNum
    {
      // Returns 0 when absent, so slot 0 and "no slot given" are told apart only by
      // slotNumSpecified.
      get { return _slotNum ?? default(int); }
      set { _slotNum = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool slotNumSpecified
    {
      get { return _slotNum != null; }
      set { if (value == (_slotNum == null)) _slotNum = value ? this.slotNum : (int?)null; }
    }
    private bool ShouldSerializeslotNum() { return slotNumSpecified; }
    private void ResetslotNum() { slotNumSpecified = false; }
    
    /// <summary>
    /// Enum written as a varint of its integer value. An unset pairType reads as
    /// default(CombatPairType).
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"pairType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public CombatPairType pairType
    {
      get { return _pairType ?? default(CombatPairType); }
      set { _pairType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool pairTypeSpecified
    {
      get { return _pairType != null; }
      // Setting true on an absent field stores the zero-valued CombatPairType member explicitly.
      // Setting false removes field 3 from the output.
      set { if (value == (_pairType == null)) _pairType = value ? this.pairType : (CombatPairType?)null; }
    }
    private bool ShouldSerializepairType() { return pairTypeSpecified; }
    private void ResetpairType() { pairTypeSpecified = false; }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
