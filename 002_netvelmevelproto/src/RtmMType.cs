namespace net.velmevel.proto {

  /// <summary>
  ///消息类型
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = "RtmMType")]
  public enum RtmMType {
    /// <summary>
    /// 两人互聊
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "RMTYPE_P2P_MSG", Value = 51)] RMTYPE_P2P_MSG = 51,
    /// <summary>
    /// 同盟聊天
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "RMTYPE_ALLIANCE_MSG", Value = 52)] RMTYPE_ALLIANCE_MSG = 52,
    /// <summary>
    /// 世界聊天 
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "RMTYPE_WORLD_MSG", Value = 53)] RMTYPE_WORLD_MSG = 53,
    /// <summary>
    /// 两人互聊 - 临时消息
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "RMTYPE_TEMP_P2P_MSG", Value = 111)] RMTYPE_TEMP_P2P_MSG = 111,
    /// <summary>
    /// 临时同盟
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "RMTYPE_TEMP_ALLIANCE_MSG", Value = 112)] RMTYPE_TEMP_ALLIANCE_MSG = 112,
    /// <summary>
    /// 临时世界
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "RMTYPE_TEMP_WORLD_MSG", Value = 113)] RMTYPE_TEMP_WORLD_MSG = 113,
  }

}
