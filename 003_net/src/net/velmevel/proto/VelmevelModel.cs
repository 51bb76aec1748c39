#pragma warning disable 1591, 0612
#pragma warning disable 618, 612, 628
namespace net.velmevel.proto {
  /// <summary>
  /// The numbers of these values are what travels on the wire. EvnoRia maps each member to its
  /// number in hand-written switches, so adding or renumbering a member means editing those
  /// switches too. Otherwise the new value throws when written or read.
  /// </summary>
  [ProtoBuf.ProtoContract(Name=@"ClientErrorType")]
  public enum ClientErrorType {
    
    [ProtoBuf.ProtoEnum(Name=@"CLIENT_ERROR_EXCEPTION", Value=0)]
    CLIENT_ERROR_EXCEPTION = 0,
    
    [ProtoBuf.ProtoEnum(Name=@"CLIENT_ERROR_LOG", Value=1)]
    CLIENT_ERROR_LOG = 1,
    
    [ProtoBuf.ProtoEnum(Name=@"CLIENT_ERROR_ASSIGNMENT_NULL_REF", Value=2)]
    CLIENT_ERROR_ASSIGNMENT_NULL_REF = 2,
    
    [ProtoBuf.ProtoEnum(Name=@"CLIENT_ERROR_EXCEPTION_UNHANDLED", Value=3)]
    CLIENT_ERROR_EXCEPTION_UNHANDLED = 3,
    
    [ProtoBuf.ProtoEnum(Name=@"CLIENT_ERROR_UNITY_LOG", Value=4)]
    CLIENT_ERROR_UNITY_LOG = 4,
    
    [ProtoBuf.ProtoEnum(Name=@"CLIENT_ERROR_UNITY_LOG_EXCEPTION", Value=5)]
    CLIENT_ERROR_UNITY_LOG_EXCEPTION = 5,
    
    [ProtoBuf.ProtoEnum(Name=@"CLIENT_ERROR_SERIALIZE", Value=6)]
    CLIENT_ERROR_SERIALIZE = 6
  }
  
  /// <summary>
  /// Member 0 is also the field default, so a message that never sets a position reads back as a
  /// plain member.
  /// </summary>
  [ProtoBuf.ProtoContract(Name=@"AlliancePosition")]
  public enum AlliancePosition {
    
    [ProtoBuf.ProtoEnum(Name=@"ALLIANCE_POS_MEMBER", Value=0)]
    ALLIANCE_POS_MEMBER = 0,
    
    [ProtoBuf.ProtoEnum(Name=@"ALLIANCE_POS_DEPUTY_LEADER", Value=1)]
    ALLIANCE_POS_DEPUTY_LEADER = 1,
    
    [ProtoBuf.ProtoEnum(Name=@"ALLIANCE_POS_LEADER", Value=2)]
    ALLIANCE_POS_LEADER = 2
  }
  
  [ProtoBuf.ProtoContract(Name=@"MsgAllianceRepositionRsp")]
  public partial class MsgAllianceRepositionRsp : global::ProtoBuf.IExtensible {
    
    [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string userId = "";
    
    /// <summary>
    /// TwosComplement means a plain varint. Each value here from 0 to 2 encodes in one byte.
    /// </summary>
    [ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"newPosition", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(AlliancePosition.ALLIANCE_POS_MEMBER)]
    public AlliancePosition newPosition = AlliancePosition.ALLIANCE_POS_MEMBER;

    /// <summary>
    /// Holds fields this contract does not know, so they survive a read followed by a write. It is
    /// created only when something asks for it with createIfMissing.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [ProtoBuf.ProtoContract(Name=@"MsgAllianceWithdrawReq")]
  public partial class MsgAllianceWithdrawReq : global::ProtoBuf.IExtensible {
    
    [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"allianceId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long allianceId = default(long);

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [ProtoBuf.ProtoContract(Name=@"MsgAllianceWithdrawRsp")]
  public partial class MsgAllianceWithdrawRsp : global::ProtoBuf.IExtensible {
    
    [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"allianceId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long allianceId = default(long);

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [ProtoBuf.ProtoContract(Name=@"MsgBiLog")]
  public partial class MsgBiLog : global::ProtoBuf.IExtensible {
    
    /// <summary>
    /// The list starts non-null so callers can add entries without checking. Each entry goes out as
    /// its own field-1 record, not as a packed block.
    /// </summary>
    [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"logs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::net.velmevel.proto.BiLog> logs {
      get { return logs_; }
      set { logs_ = value; }
    }
    private global::System.Collections.Generic.List<global::net.velmevel.proto.BiLog> logs_ = new global::System.Collections.Generic.List<global::net.velmevel.proto.BiLog>();

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [ProtoBuf.ProtoContract(Name=@"MsgCampaignRaidReq")]
  public partial class MsgCampaignRaidReq : global::ProtoBuf.IExtensible {
    
    [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"raidCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int raidCount = default(int);
    
    [ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"raidCampaign", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string raidCampaign = "";

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [ProtoBuf.ProtoContract(Name=@"MsgCampaignRaidRsp")]
  public partial class MsgCampaignRaidRsp : global::ProtoBuf.IExtensible {
    
    /// <summary>
    /// The rewards use field number 2, not 1. Any peer reading this response must expect tag 2.
    /// </summary>
    [ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::net.velmevel.proto.GameThingInfo> rewards {
      get { return rewards_; }
      set { rewards_ = value; }
    }
    private global::System.Collections.Generic.List<global::net.velmevel.proto.GameThingInfo> rewards_ = new global::System.Collections.Generic.List<global::net.velmevel.proto.GameThingInfo>();

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [ProtoBuf.ProtoContract(Name=@"MsgCampaignTrigger")]
  public partial class MsgCampaignTrigger : global::ProtoBuf.IExtensible {
    
    /// <summary>
    /// Stays null until set or read. When it is null, the serializer writes no field 1 at all.
    /// </summary>
    [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"record", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::net.velmevel.proto.CampaignTriggerRecord record {
      get { return record_; }
      set { record_ = value; }
    }
    private global::net.velmevel.proto.CampaignTriggerRecord record_;

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [ProtoBuf.ProtoContract(Name=@"MsgChangeShootingTowerReq")]
  public partial class MsgChangeShootingTowerReq : global::ProtoBuf.IExtensible {
    
    /// <summary>
    /// An empty string is still sent as a zero-length field 1. Only null leaves it out.
    /// </summary>
    [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string type = "";

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [ProtoBuf.ProtoContract(Name=@"MsgChangeWorldChannelReq")]
  public partial class MsgChangeWorldChannelReq : global::ProtoBuf.IExtensible {
    
    [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"channel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int channel = default(int);

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [ProtoBuf.ProtoContract(Name=@"MsgChangeWorldChannelRsp")]
  public partial class MsgChangeWorldChannelRsp : global::ProtoBuf.IExtensible {
    
    [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"channel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int channel = default(int);

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [ProtoBuf.ProtoContract(Name=@"MsgChestKeyPurchaseReq")]
  public partial class MsgChestKeyPurchaseReq : global::ProtoBuf.IExtensible {
    
    /// <summary>
    /// The chest name is field 1 and the key count is field 2. Both are sent even when empty or
    /// zero.
    /// </summary>
    [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"chest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string chest = "";
    
    [ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int number = default(int);

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [ProtoBuf.ProtoContract(Name=@"MsgClientError")]
  public partial class MsgClientError : global::ProtoBuf.IExtensible {
    
    /// <summary>
    /// FixedSize stores the float as exactly 4 bytes (wire type Fixed32), whatever its value.
    /// </summary>
    [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"timeSinceStart", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float timeSinceStart = default(float);
    
    [ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"errorType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(ClientErrorType.CLIENT_ERROR_EXCEPTION)]
    public ClientErrorType errorType = ClientErrorType.CLIENT_ERROR_EXCEPTION;
    
    [ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"errorMessage", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string errorMessage = "";
    
    [ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"stackTrace", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string stackTrace = "";
    
    /// <summary>
    /// The flag is always written. A false value still costs two bytes on the wire: header 0x28,
    /// then 0x00.
    /// </summary>
    [ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"tooMany", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool tooMany = default(bool);

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
#pragma warning restore 1591, 0612
