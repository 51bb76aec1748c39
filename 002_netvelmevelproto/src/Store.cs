/*
 * Describes one store: a name, two long values, an int manualRefreshTimes, a repeated list of
 * StoreGoods and an optional merchantSlot. The first four are required and always written. goods
 * is a read-only list that reading fills by appending. merchantSlot is held in a nullable field so
 * that slot 0 and no slot stay distinct, and its getter, Specified property and ShouldSerialize
 * method all read that one field.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Store")]
  public class Store : global::ProtoBuf.IExtensible {
    private string _name;
    private long _autoRefreshTime;
    private long _manualRefreshTime;
    private int _manualRefreshTimes;
    /// <summary>
    /// This list is never null; an empty list writes nothing for field 5, and each StoreGoods is
    /// written as its own entry in list order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<StoreGoods> _goods = new global::System.Collections.Generic.List<StoreGoods>();
    private int? _merchantSlot;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name {
      get { return _name; }
      set { _name = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"autoRefreshTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long autoRefreshTime {
      get { return _autoRefreshTime; }
      set { _autoRefreshTime = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"manualRefreshTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long manualRefreshTime {
      get { return _manualRefreshTime; }
      set { _manualRefreshTime = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"manualRefreshTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int manualRefreshTimes {
      get { return _manualRefreshTimes; }
      set { _manualRefreshTimes = value; }
    }
    [global::ProtoBuf.ProtoMember(5, Name=@"goods", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<StoreGoods> goods {
      get { return _goods; }
    }
  
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"merchantSlot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int merchantSlot {
      get { return _merchantSlot ?? default(int); }
      set { _merchantSlot = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool merchantSlotSpecified {
      get { return _merchantSlot != null; }
      set {
        // Setting true when unset stores 0, and setting false when set clears the field to null;
        // any other call changes nothing. For example, merchantSlot set to 3 and then
        // merchantSlotSpecified set to true keeps 3.
        if (value == (_merchantSlot == null)) _merchantSlot = value ? merchantSlot : (int?)null;
      }
    }
    private bool ShouldSerializemerchantSlot() { return merchantSlotSpecified; }
    /// <summary>
    /// Reset goes through merchantSlotSpecified, so the field becomes null and the getter then
    /// reports 0.
    /// </summary>
    private void ResetmerchantSlot() { merchantSlotSpecified = false; }

    /// <summary>
    /// Keeps unknown wire fields so a re-write carries them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
