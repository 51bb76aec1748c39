/*
 * Defines a protobuf-net message of one required string and a repeated string list, tags 1 and 2.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DataRow")]
  public class DataRow : global::ProtoBuf.IExtensible {
    private string _category;
    /// <summary>
    /// Filled in place, and item order is kept on the wire; nothing here requires its length to
    /// match the count of headings in a DataHeader.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _rowEntries = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"category", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string category {
      get { return _category; }
      set { _category = value; }
    }

    [global::ProtoBuf.ProtoMember(2, Name=@"rowEntries", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> rowEntries {
      get { return _rowEntries; }
    }

    /// <summary>
    /// Keeps unrecognised fields so that they survive a round trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
