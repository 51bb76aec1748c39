/*
 * Protobuf-net enum of quest categories, bracketed by an INVALID value at 0 and a MAX value.
 */
namespace net.velmevel.proto {

  /// <summary>
  ///任务类型
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = "QuestType")]
  public enum QuestType {
    [global::ProtoBuf.ProtoEnum(Name = "QUEST_TYPE_INVALID", Value = 0)] QUEST_TYPE_INVALID = 0,
    [global::ProtoBuf.ProtoEnum(Name = "QUEST_TYPE_DAILY", Value = 1)] QUEST_TYPE_DAILY = 1,
    [global::ProtoBuf.ProtoEnum(Name = "QUEST_TYPE_MISSION", Value = 2)] QUEST_TYPE_MISSION = 2,
    [global::ProtoBuf.ProtoEnum(Name = "QUEST_TYPE_ACHIEVEMENT", Value = 3)] QUEST_TYPE_ACHIEVEMENT = 3,
    /// <summary>
    /// MAX is 4, one past ACHIEVEMENT, so the three real types are exactly those with INVALID &lt;
    /// value &lt; MAX.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "QUEST_TYPE_MAX", Value = 4)] QUEST_TYPE_MAX = 4,
  }

}
