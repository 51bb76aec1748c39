/*
 * Protobuf-net enum of quest completion condition kinds, bracketed by an INVALID value at 0 and a
 * MAX value after the last real kind.
 */
namespace net.velmevel.proto {

  /// <summary>
  /// 完成条件大类1，最大值
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = "QuestConditionType")]
  public enum QuestConditionType {
    [global::ProtoBuf.ProtoEnum(Name = "QUEST_CONDITION_INVALID", Value = 0)] QUEST_CONDITION_INVALID = 0,
    [global::ProtoBuf.ProtoEnum(Name = "QUEST_CONDITION_PLAYERLEVEL", Value = 1)] QUEST_CONDITION_PLAYERLEVEL = 1,
    [global::ProtoBuf.ProtoEnum(Name = "QUEST_CONDITION_BUILDINGUNLOCK", Value = 2)] QUEST_CONDITION_BUILDINGUNLOCK = 2,
    [global::ProtoBuf.ProtoEnum(Name = "QUEST_CONDITION_MAPUNLOCK", Value = 3)] QUEST_CONDITION_MAPUNLOCK = 3,
    [global::ProtoBuf.ProtoEnum(Name = "QUEST_CONDITION_FRONTQUEST", Value = 4)] QUEST_CONDITION_FRONTQUEST = 4,
    /// <summary>
    /// MAX is one past FRONTQUEST, so a check of value &gt; INVALID and value &lt; MAX accepts
    /// exactly the four real conditions 1 to 4; keeping that range means a new condition takes 5
    /// and MAX moves to 6.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "QUEST_CONDITION_MAX", Value = 5)] QUEST_CONDITION_MAX = 5,
  }

}
