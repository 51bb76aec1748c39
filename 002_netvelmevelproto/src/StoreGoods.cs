/*
 * Describes one store entry with a sold flag, a GameThingInfo, a GameThing currency and an int
 * price, all marked required. It also carries an unpacked repeated list of long values in field 5.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StoreGoods")]
  public class StoreGoods : global::ProtoBuf.IExtensible {
    private bool _sold;
    private GameThingInfo _goods;
    private GameThing _currency;
    private int _price;
    /// <summary>
    /// sold and price are always written, so false and 0 appear on the wire rather than being
    /// dropped.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"sold", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool sold {
      get { return _sold; }
      set { _sold = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"goods", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public GameThingInfo goods {
      get { return _goods; }
      set { _goods = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"currency", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GameThing currency {
      get { return _currency; }
      set { _currency = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int price {
      get { return _price; }
      set { _price = value; }
    }
    /// <summary>
    /// This list is created with the object and is never null. Reading appends each value, and
    /// writing emits one tagged varint per element in list order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<long> _lootRecord = new global::System.Collections.Generic.List<long>();
    [global::ProtoBuf.ProtoMember(5, Name=@"lootRecord", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<long> lootRecord {
      get { return _lootRecord; }
    }
  
    /// <summary>
    /// Holds unknown fields from the wire so that re-serializing keeps them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
