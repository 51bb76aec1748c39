/*
 * Carries a round number, always written as field 1, and a repeated list of GameThingInfo rewards
 * in field 2 that deserialization fills by appending.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CrusaderChest")]
  public class CrusaderChest : global::ProtoBuf.IExtensible {
    private int _round;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"round", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int round {
      get { return _round; }
      set { _round = value; }
    }
    /// <summary>
    /// This list is read-only and never null, and an empty list sends no field 2 entries at all.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GameThingInfo> _rewards = new global::System.Collections.Generic.List<GameThingInfo>();
    [global::ProtoBuf.ProtoMember(2, Name=@"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GameThingInfo> rewards {
      get { return _rewards; }
    }
  
    /// <summary>
    /// Holds unknown fields read from the wire so that re-serializing keeps them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
