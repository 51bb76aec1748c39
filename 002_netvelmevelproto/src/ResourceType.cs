namespace net.velmevel.proto {

  /// <summary>
  /// 资源种类
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = "ResourceType")]
  public enum ResourceType {
    /// <summary>
    /// ResNone is zero and is what an unset field reads as. ResEnd is one past the last real
    /// resource, so a loop over resources runs 1 to 7. New kinds go before ResEnd and raise it.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "ResNone", Value = 0)] ResNone = 0,
    /// <summary>
    /// 金钱
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "ResGoldCurrency", Value = 1)] ResGoldCurrency = 1,
    /// <summary>
    /// 食粮
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "ResFoodCurrency", Value = 2)] ResFoodCurrency = 2,
    /// <summary>
    /// 能力点
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "ResAbilityCurrency", Value = 3)] ResAbilityCurrency = 3,
    /// <summary>
    /// 竞技场战斗券
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "ResPvpTicket", Value = 4)] ResPvpTicket = 4,
    /// <summary>
    /// 竞技场积分
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "ResPvpCurrency", Value = 5)] ResPvpCurrency = 5,
    /// <summary>
    /// 发条货币
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "ResTocCurrency", Value = 6)] ResTocCurrency = 6,
    /// <summary>
    /// 同盟会币
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "ResAllianceCurrency", Value = 7)] ResAllianceCurrency = 7,
    /// <summary>
    /// Keep ResEnd last and equal to the real count plus one.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "ResEnd", Value = 8)] ResEnd = 8,
  }

}
