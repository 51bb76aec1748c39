/*
 * Pairs an int slot at tag 1 with a string item at tag 2, both required, and keeps unknown fields
 * in a lazily created extension object.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HeroIngredient")]
  public class HeroIngredient : global::ProtoBuf.IExtensible {
    private int _slot;
    private string _item;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"slot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int slot {
      get { return _slot; }
      set { _slot = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string item {
      // Returns null, not an empty string, until item is assigned or read.
      get { return _item; }
      set { _item = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
