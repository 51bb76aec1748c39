#pragma warning disable 1591, 0612
#pragma warning disable 618, 612, 628
namespace net.velmevel.proto {
  [ProtoBuf.ProtoContract(Name=@"MsgBiLog")]
  public partial class MsgBiLog : global::ProtoBuf.IExtensible {
    
    /// <summary>
    /// Repeated field under tag 1. The backing list starts empty, but the setter accepts any list,
    /// including null.
    /// </summary>
    [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"logs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::net.velmevel.proto.BiLog> logs {
      get { return logs_; }
      set { logs_ = value; }
    }
    private global::System.Collections.Generic.List<global::net.velmevel.proto.BiLog> logs_ = new global::System.Collections.Generic.List<global::net.velmevel.proto.BiLog>();

    /// <summary>
    /// Stays null until GetExtensionObject is called with createIfMissing true. Messages without
    /// unknown fields therefore allocate nothing extra.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [ProtoBuf.ProtoContract(Name=@"MsgCampaignTrigger")]
  public partial class MsgCampaignTrigger : global::ProtoBuf.IExtensible {
    
    [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"record", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::net.velmevel.proto.CampaignTriggerRecord record {
      get { return record_; }
      set { record_ = value; }
    }
    /// <summary>
    /// Starts null, so a new MsgCampaignTrigger carries no record until one is assigned or read.
    /// </summary>
    private global::net.velmevel.proto.CampaignTriggerRecord record_;

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [ProtoBuf.ProtoContract(Name=@"MsgChangeShootingTowerReq")]
  public partial class MsgChangeShootingTowerReq : global::ProtoBuf.IExtensible {
    
    /// <summary>
    /// The field starts as the empty string, the same value DefaultValue declares, so a fresh
    /// instance already equals the declared default.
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
    
    /// <summary>
    /// TwosComplement means a plain int32 varint, so a negative channel takes ten bytes on the
    /// wire. The default is 0.
    /// </summary>
    [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"channel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int channel = default(int);

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [ProtoBuf.ProtoContract(Name=@"MsgChangeWorldChannelRsp")]
  public partial class MsgChangeWorldChannelRsp : global::ProtoBuf.IExtensible {
    
    /// <summary>
    /// Same contract as the request message: tag 1 int32 varint with a default of 0.
    /// </summary>
    [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"channel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int channel = default(int);

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
#pragma warning restore 1591, 0612
