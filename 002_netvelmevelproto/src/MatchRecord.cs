/*
 * Holds one match entry as a protobuf contract: a battle id, the opponent and revenge ids, score,
 * end time, rating change, mode, result, optional attacker and defender snapshots, and a revenged
 * flag. Each property passes straight through to its field, and protobuf-net reads and writes them
 * by the tag numbers in the attributes. Tag 9 is not assigned in this class, so a field with that
 * tag on the wire is kept in the extension object rather than mapped to a property.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MatchRecord")]
  public class MatchRecord : global::ProtoBuf.IExtensible {
    private long _battleId;
    private string _opponentId;
    private string _revengeId;
    private int _score;
    private long _endTime;
    private int _ratingChanged;
    private BattleMode _mode;
    private CombatResult _result;
    /// <summary>
    /// Attacker and defender start null, and DefaultValue(null) keeps a null player off the wire.
    /// After reading a record without tag 10 or 11, the property stays null, so callers must check
    /// before use.
    /// </summary>
    private BattleInfoPlayer _attacker = null;
    private BattleInfoPlayer _defender = null;
    private bool _hasBeenRevenged;
    /// <summary>
    /// Required members are written on every serialize, even when they hold 0 or false.
    /// TwosComplement is a plain varint, so a negative value such as -1 takes ten bytes rather than
    /// one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"battleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long battleId {
      get { return _battleId; }
      set { _battleId = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"opponentId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string opponentId {
      get { return _opponentId; }
      set { _opponentId = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"revengeId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string revengeId {
      get { return _revengeId; }
      set { _revengeId = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int score {
      get { return _score; }
      set { _score = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"endTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long endTime {
      get { return _endTime; }
      set { _endTime = value; }
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"ratingChanged", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ratingChanged {
      get { return _ratingChanged; }
      set { _ratingChanged = value; }
    }

    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"mode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public BattleMode mode {
      get { return _mode; }
      set { _mode = value; }
    }

    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public CombatResult result {
      get { return _result; }
      set { _result = value; }
    }

    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"attacker", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public BattleInfoPlayer attacker {
      get { return _attacker; }
      set { _attacker = value; }
    }

    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"defender", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public BattleInfoPlayer defender {
      get { return _defender; }
      set { _defender = value; }
    }

    [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"hasBeenRevenged", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool hasBeenRevenged {
      get { return _hasBeenRevenged; }
      set { _hasBeenRevenged = value; }
    }

    /// <summary>
    /// Holds unknown fields. Extensible.GetExtensionObject creates it on first request only when
    /// createIfMissing is true, so a record read with extra tags can be written back with them
    /// intact.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
