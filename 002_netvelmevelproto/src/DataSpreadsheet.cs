/*
 * Defines a protobuf-net message that combines an optional DataHeader with a repeated list of
 * DataRow messages, so a whole table travels as one nested structure.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DataSpreadsheet")]
  public class DataSpreadsheet : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Null when no header was sent; the serializer omits tag 1 while this is null, so readers must
    /// check it before use.
    /// </summary>
    private DataHeader _header = null;
    private readonly global::System.Collections.Generic.List<DataRow> _rows = new global::System.Collections.Generic.List<DataRow>();
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"header", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DataHeader header {
      get { return _header; }
      set { _header = value; }
    }

    [global::ProtoBuf.ProtoMember(2, Name=@"rows", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<DataRow> rows {
      get { return _rows; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
