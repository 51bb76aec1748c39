/*
 * Groups armory state into two repeated protobuf fields: owned items under tag 1 and per-unit
 * equip lists under tag 2.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MemArmoryMgr")]
  public class MemArmoryMgr : global::ProtoBuf.IExtensible {
    /// <summary>
    /// The lists are readonly and have no setters, so protobuf-net fills them by adding elements.
    /// Merging into an existing instance appends to what is already there, and an empty list writes
    /// nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MenArmoryItem> _armoryItems = new global::System.Collections.Generic.List<MenArmoryItem>();
    private readonly global::System.Collections.Generic.List<MenUnitEquipInfo> _armoryEquipped = new global::System.Collections.Generic.List<MenUnitEquipInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"armoryItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MenArmoryItem> armoryItems {
      get { return _armoryItems; }
    }

    [global::ProtoBuf.ProtoMember(2, Name=@"armoryEquipped", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MenUnitEquipInfo> armoryEquipped {
      get { return _armoryEquipped; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
