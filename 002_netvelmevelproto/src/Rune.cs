/*
 * Holds one rune as a protobuf-net message: six required scalar fields (id, setSerial, the
 * RuneSlot slot, colorRank, star and attach) and a repeated list of RuneAttr sub-messages at field
 * 6. The list is created once with the object and exposed without a setter, so deserialization
 * fills that existing list instead of replacing it. Extension data for unknown fields lives in
 * extensionObject.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Rune")]
  public class Rune : global::ProtoBuf.IExtensible {
    private int _id;
    private int _setSerial;
    private RuneSlot _slot;
    private int _colorRank;
    private int _star;
    /// <summary>
    /// Never null: the field is readonly and initialised here, so code may add to attrs without a
    /// check. An empty list puts nothing on the wire for field 6.
    /// </summary>
    private readonly global::System.Collections.Generic.List<RuneAttr> _attrs = new global::System.Collections.Generic.List<RuneAttr>();
    private int _attach;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id {
      get { return _id; }
      set { _id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"setSerial", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int setSerial {
      get { return _setSerial; }
      set { _setSerial = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"slot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public RuneSlot slot {
      get { return _slot; }
      set { _slot = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"colorRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int colorRank {
      get { return _colorRank; }
      set { _colorRank = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"star", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int star {
      get { return _star; }
      set { _star = value; }
    }

    [global::ProtoBuf.ProtoMember(6, Name=@"attrs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<RuneAttr> attrs {
      get { return _attrs; }
    }

    /// <summary>
    /// attach sits at field 7, after the list; field numbers, not declaration order, fix each
    /// member's identity on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"attach", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int attach {
      get { return _attach; }
      set { _attach = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
