/*
 * Protobuf-net enum of unit equipment slots, bracketed by NONE at 0 and END at 3.
 */
namespace net.velmevel.proto {

  /// <summary>
  /// enum
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = "UnitEquipType")]
  public enum UnitEquipType {
    [global::ProtoBuf.ProtoEnum(Name = "UNITEQUIP_NONE", Value = 0)] UNITEQUIP_NONE = 0,
    [global::ProtoBuf.ProtoEnum(Name = "UNITEQUIP_WEAPON", Value = 1)] UNITEQUIP_WEAPON = 1,
    [global::ProtoBuf.ProtoEnum(Name = "UNITEQUIP_ARMOR", Value = 2)] UNITEQUIP_ARMOR = 2,
    /// <summary>
    /// END is one past ARMOR, so the real slots are exactly those with NONE &lt; value &lt; END,
    /// here 1 and 2.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "UNITEQUIP_END", Value = 3)] UNITEQUIP_END = 3,
  }

}
