/*
 * Summarises one battle with every field optional: battle id, mode, combat result and casualty
 * count as nullable scalars, and attacker and defender as nested BattleInfoPlayer messages. Each
 * scalar's getter returns its type's default when unset, its Specified property reports and
 * toggles presence, and the ShouldSerialize and Reset methods let protobuf-net skip absent fields.
 * The two player members are plain references whose null default leaves the field out.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleInfo")]
  public class BattleInfo : global::ProtoBuf.IExtensible {
    private long? _battleId;
    /// <summary>
    /// Nullable enums; when null, the getters return the enum's zero value, so mode and result
    /// alone cannot show whether the sender included them.
    /// </summary>
    private BattleMode? _mode;
    private CombatResult? _result;
    private int? _casualtyTroops;
    /// <summary>
    /// Null until assigned; a null message member is left off the wire, and DefaultValue(null)
    /// marks null as the value that needs no writing.
    /// </summary>
    private BattleInfoPlayer _attacker = null;
    private BattleInfoPlayer _defender = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"battleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long battleId {
      get { return _battleId ?? default(long); }
      set { _battleId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool battleIdSpecified {
      get { return _battleId != null; }
      set { if (value == (_battleId == null)) _battleId = value ? battleId : (long?)null; }
    }
    private bool ShouldSerializebattleId() { return battleIdSpecified; }
    private void ResetbattleId() { battleIdSpecified = false; }

    /// <summary>
    /// Written as the enum's underlying integer in a varint, so both sides must share the same
    /// numbering.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"mode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public BattleMode mode {
      get { return _mode ?? default(BattleMode); }
      set { _mode = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool modeSpecified {
      get { return _mode != null; }
      // Switching on while null stores the enum's zero value through the mode getter, so setting
      // modeSpecified = true on a fresh object writes field 2 as 0.
      set { if (value == (_mode == null)) _mode = value ? mode : (BattleMode?)null; }
    }
    private bool ShouldSerializemode() { return modeSpecified; }
    private void Resetmode() { modeSpecified = false; }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public CombatResult result {
      get { return _result ?? default(CombatResult); }
      set { _result = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool resultSpecified {
      get { return _result != null; }
      set { if (value == (_result == null)) _result = value ? result : (CombatResult?)null; }
    }
    private bool ShouldSerializeresult() { return resultSpecified; }
    private void Resetresult() { resultSpecified = false; }

    /// <summary>
    /// Example: casualtyTroops = 0 sets the backing field to 0 rather than null, so
    /// casualtyTroopsSpecified turns true and a 0 is written; only casualtyTroopsSpecified = false
    /// or ResetcasualtyTroops removes it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"casualtyTroops", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int casualtyTroops {
      get { return _casualtyTroops ?? default(int); }
      set { _casualtyTroops = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool casualtyTroopsSpecified {
      get { return _casualtyTroops != null; }
      set { if (value == (_casualtyTroops == null)) _casualtyTroops = value ? casualtyTroops : (int?)null; }
    }
    private bool ShouldSerializecasualtyTroops() { return casualtyTroopsSpecified; }
    private void ResetcasualtyTroops() { casualtyTroopsSpecified = false; }

    // The serializer never names the type of attacker and defender; BattleInfoPlayer, as in MatchRecord.
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"attacker", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public BattleInfoPlayer attacker {
      get { return _attacker; }
      set { _attacker = value; }
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"defender", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public BattleInfoPlayer defender {
      get { return _defender; }
      set { _defender = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
