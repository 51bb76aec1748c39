/*
 * Protobuf-net enum of team sides, with TEAM_UNKNOWN at 0 as the default and friend and enemy at 1
 * and 2.
 */
namespace net.velmevel.proto {

  /// <summary>
  /// enum
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = "Team")]
  public enum Team {
    [global::ProtoBuf.ProtoEnum(Name = "TEAM_UNKNOWN", Value = 0)] TEAM_UNKNOWN = 0,
    [global::ProtoBuf.ProtoEnum(Name = "TEAM_FRIEND", Value = 1)] TEAM_FRIEND = 1,
    [global::ProtoBuf.ProtoEnum(Name = "TEAM_ENEMY", Value = 2)] TEAM_ENEMY = 2,
  }

}
