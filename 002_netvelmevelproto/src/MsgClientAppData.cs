/*
 * Holds protobuf-net message contracts that client and server serialize and deserialize; none of
 * them contains logic or shares state with another. Each class keeps its values in private backing
 * fields and exposes them as properties. The ProtoMember attribute on each property fixes the
 * field number, wire name and encoding. A caller fills the properties and passes the object to the
 * protobuf-net serializer, or reads them back after deserializing. Each class also holds an
 * extension store, so fields it does not declare are kept through a read and re-write.
 */
namespace net.velmevel.proto
{
  /// <summary>
  /// Error report with five fields, all marked IsRequired, so protobuf-net writes each one even
  /// when it holds its default value, such as a zero time or a false tooMany.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgClientError")]
  public class MsgClientError : global::ProtoBuf.IExtensible
  {
    private float _timeSinceStart;
    private ClientErrorType _errorType;
    private string _errorMessage;
    private string _stackTrace;
    private bool _tooMany;
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// FixedSize on a float gives the 32-bit wire type: the tag byte 0x0D followed by four bytes,
    /// whatever the value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"timeSinceStart", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float timeSinceStart
    {
      get { return _timeSinceStart; }
      set { _timeSinceStart = value; }
    }
    /// <summary>
    /// The enum's underlying integer is written as a varint, so small members take one byte, while
    /// a negative member would take ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"errorType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ClientErrorType errorType
    {
      get { return _errorType; }
      set { _errorType = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"errorMessage", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string errorMessage
    {
      get { return _errorMessage; }
      set { _errorMessage = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"stackTrace", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string stackTrace
    {
      get { return _stackTrace; }
      set { _stackTrace = value; }
    }
    /// <summary>
    /// A bool goes out as a varint holding 0 or 1, with tag byte 0x28, which is (5 &lt;&lt; 3) | 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"tooMany", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool tooMany
    {
      get { return _tooMany; }
      set { _tooMany = value; }
    }
    /// <summary>
    /// Extensible.GetExtensionObject creates the store in extensionObject only when createIfMissing
    /// is true, and otherwise may return null; protobuf-net keeps unknown fields there during
    /// deserialization.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The request and response below share the same single field, number 1 with the same name, so
  /// they have the same wire bytes, and a payload of either type decodes as the other.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgPlayerUpdateIconReq")]
  public class MsgPlayerUpdateIconReq : global::ProtoBuf.IExtensible
  {
    private string _iconStr;
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// A string is written length-delimited as tag 0x0A, a varint byte count, then the UTF-8 bytes,
    /// so "ab" becomes 0A 02 61 62.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iconStr", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string iconStr
    {
      get { return _iconStr; }
      set { _iconStr = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgPlayerUpdateIconRsp")]
  public class MsgPlayerUpdateIconRsp : global::ProtoBuf.IExtensible
  {
    private string _iconStr;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iconStr", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string iconStr
    {
      get { return _iconStr; }
      set { _iconStr = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgPlayerUpdateTimeZoneReq")]
  public class MsgPlayerUpdateTimeZoneReq : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A plain int with TwosComplement: 5 encodes as one byte, but a negative value such as -5 is
    /// sign-extended to 64 bits and always takes ten bytes.
    /// </summary>
    private int _timeZone;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"timeZone", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int timeZone
    {
      get { return _timeZone; }
      set { _timeZone = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Mirrors the request field for field, so the server's reply can be read straight back into the
  /// same int.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgPlayerUpdateTimeZoneRsp")]
  public class MsgPlayerUpdateTimeZoneRsp : global::ProtoBuf.IExtensible
  {
    private int _timeZone;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"timeZone", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int timeZone
    {
      get { return _timeZone; }
      set { _timeZone = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgGameDataUpdateNty")]
  public class MsgGameDataUpdateNty : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A nested message: protobuf-net writes it as tag 0x0A, the byte length of the GameDataSync
    /// encoding, then those bytes, so the reader knows where it ends.
    /// </summary>
    private GameDataSync _data;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public GameDataSync data
    {
      get { return _data; }
      set { _data = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Ten int counters numbered 1 to 10 in declaration order. Each tag fits in one byte because
  /// field numbers up to 15 do: field 10 as a varint is (10 &lt;&lt; 3) | 0 = 80, or 0x50.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgPlayerBehaviourInfoRsp")]
  public class MsgPlayerBehaviourInfoRsp : global::ProtoBuf.IExtensible
  {
    private int _bestPvPRankAttained;
    private int _bestPvPRatingAttained;
    private int _totalKills;
    private int _chestsOpened;
    private int _totalEncounter;
    private int _encounterVictory;
    private int _totalPvpAttack;
    private int _pvpAttackVictory;
    private int _totalPvpDefend;
    private int _pvpDefendVictory;
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Every counter is required, so a reply with all zeros still carries ten tag-value pairs of
    /// two bytes each, twenty bytes in all.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"bestPvPRankAttained", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int bestPvPRankAttained
    {
      get { return _bestPvPRankAttained; }
      set { _bestPvPRankAttained = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"bestPvPRatingAttained", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int bestPvPRatingAttained
    {
      get { return _bestPvPRatingAttained; }
      set { _bestPvPRatingAttained = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"totalKills", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int totalKills
    {
      get { return _totalKills; }
      set { _totalKills = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"chestsOpened", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int chestsOpened
    {
      get { return _chestsOpened; }
      set { _chestsOpened = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"totalEncounter", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int totalEncounter
    {
      get { return _totalEncounter; }
      set { _totalEncounter = value; }
    }
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"encounterVictory", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int encounterVictory
    {
      get { return _encounterVictory; }
      set { _encounterVictory = value; }
    }
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"totalPvpAttack", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int totalPvpAttack
    {
      get { return _totalPvpAttack; }
      set { _totalPvpAttack = value; }
    }
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"pvpAttackVictory", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pvpAttackVictory
    {
      get { return _pvpAttackVictory; }
      set { _pvpAttackVictory = value; }
    }
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"totalPvpDefend", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int totalPvpDefend
    {
      get { return _totalPvpDefend; }
      set { _totalPvpDefend = value; }
    }
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"pvpDefendVictory", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pvpDefendVictory
    {
      get { return _pvpDefendVictory; }
      set { _pvpDefendVictory = value; }
    }
    /// <summary>
    /// The extension store is per instance and is not included in the ten declared counters above.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgPlayerDataReq")]
  public class MsgPlayerDataReq : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// dataMask travels as one 32-bit int. A mask with bit 31 set is negative and costs ten bytes
    /// on the wire, while a mask below 128 costs one.
    /// </summary>
    private int _dataMask;
    private int _timeZoneOffset;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"dataMask", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int dataMask
    {
      get { return _dataMask; }
      set { _dataMask = value; }
    }
    /// <summary>
    /// Same encoding as timeZone in MsgPlayerUpdateTimeZoneReq, but under field number 2, so the
    /// two messages are not interchangeable on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"timeZoneOffset", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int timeZoneOffset
    {
      get { return _timeZoneOffset; }
      set { _timeZoneOffset = value; }
    }
    /// <summary>
    /// As in the other contracts, the extension store starts null and is created only on demand.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
#pragma warning restore 1591, 0612
