/*
 * Request with a heroDefId string, an item string and an int slot, all required under tags 1 to 3.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgHeroColorRankReq")]
  public class MsgHeroColorRankReq : global::ProtoBuf.IExtensible {
    private string _heroDefId;
    private string _item;
    private int _slot;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"heroDefId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string heroDefId {
      get { return _heroDefId; }
      set { _heroDefId = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string item {
      get { return _item; }
      set { _item = value; }
    }

    /// <summary>
    /// Slot uses TwosComplement, so a negative slot costs ten bytes on the wire. As a required
    /// member, a slot of 0 is still written rather than omitted.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"slot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int slot {
      get { return _slot; }
      set { _slot = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
