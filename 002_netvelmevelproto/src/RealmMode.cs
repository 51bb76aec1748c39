/*
 * Protobuf-net enum of realm modes, numbered 0 to 4 with no gaps, so each wire number matches the
 * C# value.
 */
namespace net.velmevel.proto {

  /// <summary>
  /// enum
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = "RealmMode")]
  public enum RealmMode {
    /// <summary>
    /// UNKNOWN takes 0, the C# default for the enum, so an uninitialized RealmMode reads as unknown
    /// rather than as gather.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "REALM_MODE_UNKNOWN", Value = 0)] REALM_MODE_UNKNOWN = 0,
    [global::ProtoBuf.ProtoEnum(Name = "REALM_MODE_GATHER", Value = 1)] REALM_MODE_GATHER = 1,
    [global::ProtoBuf.ProtoEnum(Name = "REALM_MODE_TELEPORT", Value = 2)] REALM_MODE_TELEPORT = 2,
    /// <summary>
    /// 突袭
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "REALM_MODE_AMBUSH", Value = 3)] REALM_MODE_AMBUSH = 3,
    /// <summary>
    /// 护送 
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "REALM_MODE_ESCORT", Value = 4)] REALM_MODE_ESCORT = 4,
  }

}
