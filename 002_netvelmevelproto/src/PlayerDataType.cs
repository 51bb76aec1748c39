/*
 * Protobuf-net enum of player data kinds, numbered from 0 with no gaps, so each member's wire
 * number matches its C# value.
 */
namespace net.velmevel.proto {

  /// <summary>
  /// 玩家数据类型
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = "PlayerDataType")]
  public enum PlayerDataType {
    /// <summary>
    /// BASIC is 0, the C# default for the enum, so an unset PlayerDataType reads as BASIC;
    /// renumbering any member changes what already-encoded data decodes to.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "BASIC", Value = 0)] BASIC = 0,
    [global::ProtoBuf.ProtoEnum(Name = "TUTORIAL", Value = 1)] TUTORIAL = 1,
    [global::ProtoBuf.ProtoEnum(Name = "SETTINGS", Value = 2)] SETTINGS = 2,
    [global::ProtoBuf.ProtoEnum(Name = "QUEUE", Value = 3)] QUEUE = 3,
    [global::ProtoBuf.ProtoEnum(Name = "QUEST", Value = 4)] QUEST = 4,
    [global::ProtoBuf.ProtoEnum(Name = "HERO", Value = 5)] HERO = 5,
    [global::ProtoBuf.ProtoEnum(Name = "CAMPAIGN", Value = 6)] CAMPAIGN = 6,
  }

}
