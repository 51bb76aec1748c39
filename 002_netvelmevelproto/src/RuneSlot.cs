/*
 * Protobuf-net enum of rune slot positions, with NONE at 0 and six slots at 1 to 6.
 */
namespace net.velmevel.proto {

  /// <summary>
  /// enum
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = "RuneSlot")]
  public enum RuneSlot {
    [global::ProtoBuf.ProtoEnum(Name = "RUNE_SLOT_NONE", Value = 0)] RUNE_SLOT_NONE = 0,
    [global::ProtoBuf.ProtoEnum(Name = "RUNE_SLOT_LEFT", Value = 1)] RUNE_SLOT_LEFT = 1,
    [global::ProtoBuf.ProtoEnum(Name = "RUNE_SLOT_RIGHT", Value = 2)] RUNE_SLOT_RIGHT = 2,
    [global::ProtoBuf.ProtoEnum(Name = "RUNE_SLOT_MIDDLE", Value = 3)] RUNE_SLOT_MIDDLE = 3,
    /// <summary>
    /// The upper slots take 1 to 3 in left, right, middle order, while the lower row takes 4 to 6
    /// in left, middle, right order, so LEFT 1 maps to LEFT_LOWER 4 by adding 3 but RIGHT 2 maps to
    /// RIGHT_LOWER 6 by adding 4.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "RUNE_SLOT_LEFT_LOWER", Value = 4)] RUNE_SLOT_LEFT_LOWER = 4,
    [global::ProtoBuf.ProtoEnum(Name = "RUNE_SLOT_MIDDLE_LOWER", Value = 5)] RUNE_SLOT_MIDDLE_LOWER = 5,
    [global::ProtoBuf.ProtoEnum(Name = "RUNE_SLOT_RIGHT_LOWER", Value = 6)] RUNE_SLOT_RIGHT_LOWER = 6,
  }

}
