/*
 * Protobuf-net enum of unit kinds, with UNIT_NONE at 0 and the three troop types at 1 to 3.
 */
namespace net.velmevel.proto {

  /// <summary>
  /// enum
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = "UnitType")]
  public enum UnitType {
    [global::ProtoBuf.ProtoEnum(Name = "UNIT_NONE", Value = 0)] UNIT_NONE = 0,
    /// <summary>
    /// 步兵
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "INFANTRY", Value = 1)] INFANTRY = 1,
    /// <summary>
    /// 骑兵
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "CAVALRY", Value = 2)] CAVALRY = 2,
    /// <summary>
    /// 弓箭兵
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "ARCHER", Value = 3)] ARCHER = 3,
    /// <summary>
    /// UNIT_END is one past ARCHER, so the real unit types are exactly those with UNIT_NONE &lt;
    /// value &lt; UNIT_END, here 1, 2 and 3.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "UNIT_END", Value = 4)] UNIT_END = 4,
  }

}
