/*
 * Holds a packageId string, an int count and a long time. All three are required, so each is
 * written on every serialization even when count or time is 0.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PremiumRecord")]
  public class PremiumRecord : global::ProtoBuf.IExtensible {
    private string _packageId;
    private int _count;
    private long _time;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"packageId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string packageId {
      get { return _packageId; }
      set { _packageId = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int count {
      get { return _count; }
      set { _count = value; }
    }
    /// <summary>
    /// time is 64-bit while count is 32-bit, and both use plain varints, so a negative value costs
    /// ten bytes in either.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long time {
      get { return _time; }
      set { _time = value; }
    }
    /// <summary>
    /// Unknown fields read in are kept here so they are written back out.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
