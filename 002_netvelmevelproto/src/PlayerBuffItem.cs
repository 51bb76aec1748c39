/*
 * One timed buff: a required string id in field 1 and a required long endTime in field 2.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerBuffItem")]
  public class PlayerBuffItem : global::ProtoBuf.IExtensible {
    private string _id;
    private long _endTime;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// A 64-bit varint, so a value above int.MaxValue such as 3000000000 still fits, taking five
    /// bytes; the class only stores it and compares it with nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"endTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long endTime {
      get { return _endTime; }
      set { _endTime = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
