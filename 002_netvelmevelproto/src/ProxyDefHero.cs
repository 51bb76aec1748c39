/*
 * Placement record: a required string id in field 1 plus two required ints, row and column, in
 * fields 2 and 3.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProxyDefHero")]
  public class ProxyDefHero : global::ProtoBuf.IExtensible {
    private string _id;
    private int _row;
    private int _column;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// row and column accept any int; nothing here bounds them, and since both are required a value
    /// of row 0, column 0 still sends both fields.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"row", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int row {
      get { return _row; }
      set { _row = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"column", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int column {
      get { return _column; }
      set { _column = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
