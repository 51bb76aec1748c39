/*
 * Reports the end of a combat: a required result and score, then repeated hero, reward and XP
 * lists, then optional nested messages and two optional scalars. Lists are readonly and filled in
 * place on read. Nested messages are left off the wire while null. The two scalars use nullable
 * backing fields with Specified flags, so an unset value can be told apart from 0 or false. Tags
 * are grouped by tens, with playerXp on 40 declared between 35 and 36; the wire relies only on the
 * numbers.
 */
namespace net.velmevel.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgCombatEndRsp")]
  public class MsgCombatEndRsp : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Lists below are allocated once and never replaced, so they are never null; the
    /// nested-message fields start null and mean absent.
    /// </summary>
    private CombatResult _result;
    private int _score;
    private readonly global::System.Collections.Generic.List<string> _deadHeroes = new global::System.Collections.Generic.List<string>();
    private readonly global::System.Collections.Generic.List<ResultHero> _resultHeroes = new global::System.Collections.Generic.List<ResultHero>();
    private readonly global::System.Collections.Generic.List<string> _enemyDeadHeros = new global::System.Collections.Generic.List<string>();
    private readonly global::System.Collections.Generic.List<MemHero> _enemyHeroes = new global::System.Collections.Generic.List<MemHero>();
    private readonly global::System.Collections.Generic.List<GameThingInfo> _rewards = new global::System.Collections.Generic.List<GameThingInfo>();
    private readonly global::System.Collections.Generic.List<GameThingInfo> _rewardsFirstConquering = new global::System.Collections.Generic.List<GameThingInfo>();
    private readonly global::System.Collections.Generic.List<GameThingInfo> _rewardsFullStar = new global::System.Collections.Generic.List<GameThingInfo>();
    private CampaignRecord _record = null;
    private Crusader _crusader = null;
    private CombatPvpEndPlayerData _pvpOpponent = null;
    private CombatPvpRatingNty _pvpSelfMini = null;
    private CombatPvpEndPlayerData _pvpSelf = null;
    private readonly global::System.Collections.Generic.List<int> _playerXp = new global::System.Collections.Generic.List<int>();
    private int? _mana = null;
    private bool? _merchantNotice = null;
    private Dungeon _dungeon = null;
    private CombatRealmResult _realmResult = null;
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Required, so the enum's numeric value is always written as a varint, even when it equals the
    /// enum's zero value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public CombatResult result
    {
      get { return _result; }
      set { _result = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int score
    {
      get { return _score; }
      set { _score = value; }
    }

    /// <summary>
    /// Repeated strings are written one tagged entry per item; an empty list emits nothing for tag
    /// 10.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, Name=@"deadHeroes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> deadHeroes
    {
      get { return _deadHeroes; }
    }

    [global::ProtoBuf.ProtoMember(11, Name=@"resultHeroes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ResultHero> resultHeroes
    {
      get { return _resultHeroes; }
    }

    [global::ProtoBuf.ProtoMember(12, Name=@"enemyDeadHeros", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> enemyDeadHeros
    {
      get { return _enemyDeadHeros; }
    }

    [global::ProtoBuf.ProtoMember(13, Name=@"enemyHeroes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MemHero> enemyHeroes
    {
      get { return _enemyHeroes; }
    }

    /// <summary>
    /// The three reward lists share one element type and differ only by tag, 20, 21 and 22, so a
    /// decoder tells them apart solely by tag number.
    /// </summary>
    [global::ProtoBuf.ProtoMember(20, Name=@"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GameThingInfo> rewards
    {
      get { return _rewards; }
    }

    [global::ProtoBuf.ProtoMember(21, Name=@"rewardsFirstConquering", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GameThingInfo> rewardsFirstConquering
    {
      get { return _rewardsFirstConquering; }
    }

    [global::ProtoBuf.ProtoMember(22, Name=@"rewardsFullStar", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GameThingInfo> rewardsFullStar
    {
      get { return _rewardsFullStar; }
    }

    /// <summary>
    /// DefaultValue(null) together with IsRequired false means a null record is omitted, and a
    /// reply without tag 31 leaves this property null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name=@"record", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CampaignRecord record
    {
      get { return _record; }
      set { _record = value; }
    }

    [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name=@"crusader", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Crusader crusader
    {
      get { return _crusader; }
      set { _crusader = value; }
    }

    [global::ProtoBuf.ProtoMember(33, IsRequired = false, Name=@"pvpOpponent", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CombatPvpEndPlayerData pvpOpponent
    {
      get { return _pvpOpponent; }
      set { _pvpOpponent = value; }
    }

    [global::ProtoBuf.ProtoMember(34, IsRequired = false, Name=@"pvpSelfMini", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CombatPvpRatingNty pvpSelfMini
    {
      get { return _pvpSelfMini; }
      set { _pvpSelfMini = value; }
    }

    /// <summary>
    /// pvpSelf and pvpOpponent share a type but use separate tags, 35 and 33; pvpSelfMini on 34 is
    /// a different type.
    /// </summary>
    [global::ProtoBuf.ProtoMember(35, IsRequired = false, Name=@"pvpSelf", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CombatPvpEndPlayerData pvpSelf
    {
      get { return _pvpSelf; }
      set { _pvpSelf = value; }
    }

    /// <summary>
    /// Not marked packed, so each entry is written with its own tag 40 and varint; a list like [10,
    /// 20] produces two tagged values.
    /// </summary>
    [global::ProtoBuf.ProtoMember(40, Name=@"playerXp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> playerXp
    {
      get { return _playerXp; }
    }

    [global::ProtoBuf.ProtoMember(36, IsRequired = false, Name=@"mana", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int mana
    {
      // Reads as 0 when unset, so check manaSpecified before treating 0 as a value that was
      // received.
      get { return _mana ?? default(int); }
      set { _mana = value; }
    }
    /// <summary>
    /// XmlIgnore and Browsable(false) keep this flag out of XML output and property grids; it only
    /// reports whether _mana holds a value.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool manaSpecified
    {
      get { return _mana != null; }
      // Acts only on a change of state. With _mana null, setting true stores the getter's 0. With
      // _mana 7, setting false clears it to null, and mana then reads 0. Setting true when already
      // set, or false when unset, leaves the field alone.
      set { if (value == (_mana == null)) _mana = value ? this.mana : (int?)null; }
    }
    /// <summary>
    /// protobuf-net finds this private method by its ShouldSerialize name pattern, which keeps an
    /// unset mana off the wire; Reset follows the same naming pattern and clears the flag.
    /// </summary>
    private bool ShouldSerializemana() { return manaSpecified; }
    private void Resetmana() { manaSpecified = false; }

    [global::ProtoBuf.ProtoMember(37, IsRequired = false, Name=@"merchantNotice", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool merchantNotice
    {
      // Reads false when unset; only merchantNoticeSpecified shows whether false was actually
      // sent.
      get { return _merchantNotice ?? default(bool); }
      set { _merchantNotice = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool merchantNoticeSpecified
    {
      get { return _merchantNotice != null; }
      // Same rule as manaSpecified: setting true from unset stores false, so an explicit false
      // will then be serialized.
      set { if (value == (_merchantNotice == null)) _merchantNotice = value ? this.merchantNotice : (bool?)null; }
    }
    private bool ShouldSerializemerchantNotice() { return merchantNoticeSpecified; }
    private void ResetmerchantNotice() { merchantNoticeSpecified = false; }

    [global::ProtoBuf.ProtoMember(38, IsRequired = false, Name=@"dungeon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Dungeon dungeon
    {
      get { return _dungeon; }
      set { _dungeon = value; }
    }

    /// <summary>
    /// The realm outcome is nested under tag 39 and is written only when non-null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(39, IsRequired = false, Name=@"realmResult", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CombatRealmResult realmResult
    {
      get { return _realmResult; }
      set { _realmResult = value; }
    }

    /// <summary>
    /// Holds tags this class does not declare, so a decode and re-encode keeps them.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

}
