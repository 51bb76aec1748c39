/*
 * Pairs an armory item id string with an integer rating, both required. MemArmoryMgr holds these
 * in its armoryItems list.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MenArmoryItem")]
  public class MenArmoryItem : global::ProtoBuf.IExtensible {
    private string _itemID;
    private int _rating;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"itemID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string itemID {
      get { return _itemID; }
      set { _itemID = value; }
    }

    /// <summary>
    /// The rating is always written. A rating of 0 still costs two bytes: a key byte and a zero
    /// varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"rating", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int rating {
      get { return _rating; }
      set { _rating = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
