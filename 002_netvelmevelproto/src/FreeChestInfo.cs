/*
 * Holds three long values and an int count. Each one is marked required, so protobuf-net writes
 * every one of them, zero included, on each serialization, and no member here has an unset state.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FreeChestInfo")]
  public class FreeChestInfo : global::ProtoBuf.IExtensible {
    private long _lastBronzeTime;
    private long _lastSilverTime;
    private long _lastGoldTime;
    private int _lastBronzeCount;
    /// <summary>
    /// All four members use TwosComplement, which writes plain varints: a small non-negative value
    /// takes one byte, while any negative value takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"lastBronzeTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long lastBronzeTime {
      get { return _lastBronzeTime; }
      set { _lastBronzeTime = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"lastSilverTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long lastSilverTime {
      get { return _lastSilverTime; }
      set { _lastSilverTime = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"lastGoldTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long lastGoldTime {
      get { return _lastGoldTime; }
      set { _lastGoldTime = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"lastBronzeCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int lastBronzeCount {
      get { return _lastBronzeCount; }
      set { _lastBronzeCount = value; }
    }
    /// <summary>
    /// Unknown fields kept here on read are written back out on the next serialization.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
