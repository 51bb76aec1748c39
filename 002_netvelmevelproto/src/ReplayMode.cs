/*
 * Protobuf-net enum of replay modes, with RM_Invalid at 0 as the default and the two real modes at
 * 1 and 2.
 */
namespace net.velmevel.proto {

  [global::ProtoBuf.ProtoContract(Name = "ReplayMode")]
  public enum ReplayMode {
    [global::ProtoBuf.ProtoEnum(Name = "RM_Invalid", Value = 0)] RM_Invalid = 0,
    [global::ProtoBuf.ProtoEnum(Name = "RM_HistoryReplay", Value = 1)] RM_HistoryReplay = 1,
    [global::ProtoBuf.ProtoEnum(Name = "RM_InstantReplay", Value = 2)] RM_InstantReplay = 2,
  }

}
