/*
 * Protobuf-net enum of quest states, with 0 for an invalid state and 1 to 4 running locked,
 * unlocked, in progress and complete.
 */
namespace net.velmevel.proto {

  /// <summary>
  /// 状态类型
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = "QuestStateType")]
  public enum QuestStateType {
    [global::ProtoBuf.ProtoEnum(Name = "QUEST_STATE_TYPE_INVALID", Value = 0)] QUEST_STATE_TYPE_INVALID = 0,
    [global::ProtoBuf.ProtoEnum(Name = "QUEST_STATE_TYPE_LOCKED", Value = 1)] QUEST_STATE_TYPE_LOCKED = 1,
    [global::ProtoBuf.ProtoEnum(Name = "QUEST_STATE_TYPE_UNLOCKED", Value = 2)] QUEST_STATE_TYPE_UNLOCKED = 2,
    [global::ProtoBuf.ProtoEnum(Name = "QUEST_STATE_TYPE_INPROGRESS", Value = 3)] QUEST_STATE_TYPE_INPROGRESS = 3,
    [global::ProtoBuf.ProtoEnum(Name = "QUEST_STATE_TYPE_COMPLETE", Value = 4)] QUEST_STATE_TYPE_COMPLETE = 4,
    /// <summary>
    /// OUTDATE jumps to 20, leaving 5 to 19 unused, so a range check over the contiguous values 0
    /// to 4 does not include it.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "QUEST_STATE_TYPE_OUTDATE", Value = 20)] QUEST_STATE_TYPE_OUTDATE = 20,
  }

}
