/*
 * Pairs a string id, always written as field 1, with a repeated, unpacked list of long values in
 * field 2.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KeyLootRecord")]
  public class KeyLootRecord : global::ProtoBuf.IExtensible {
    private string _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// The list is never null and can only be changed in place; deserialization appends each
    /// incoming value.
    /// </summary>
    private readonly global::System.Collections.Generic.List<long> _record = new global::System.Collections.Generic.List<long>();
    [global::ProtoBuf.ProtoMember(2, Name=@"record", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<long> record {
      get { return _record; }
    }
  
    /// <summary>
    /// Keeps unknown wire fields for the next write.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
