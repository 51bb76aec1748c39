/*
 * Describes one entry of a rune's attrs list as a protobuf-net message: index, attrSerial and qty
 * as TwosComplement varints and isPercent as a bool, all four marked required. Unknown wire fields
 * are kept in extensionObject through IExtensible.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RuneAttr")]
  public class RuneAttr : global::ProtoBuf.IExtensible {
    private int _index;
    private int _attrSerial;
    private int _qty;
    private bool _isPercent;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int index {
      get { return _index; }
      set { _index = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"attrSerial", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int attrSerial {
      get { return _attrSerial; }
      set { _attrSerial = value; }
    }

    /// <summary>
    /// qty is a plain int under TwosComplement. Values 0 to 127 take one byte, but any negative
    /// value is sign-extended to a ten-byte varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"qty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int qty {
      get { return _qty; }
      set { _qty = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"isPercent", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isPercent {
      get { return _isPercent; }
      set { _isPercent = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
