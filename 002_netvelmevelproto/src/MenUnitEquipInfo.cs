/*
 * Holds one unit's equipped armory item ids as a repeated string field. MemArmoryMgr keeps a list
 * of these in armoryEquipped.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MenUnitEquipInfo")]
  public class MenUnitEquipInfo : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Strings are written one per tag in list order, so duplicates and empty strings round-trip as
    /// separate entries.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _armoryItemID = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(1, Name=@"armoryItemID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> armoryItemID {
      get { return _armoryItemID; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
