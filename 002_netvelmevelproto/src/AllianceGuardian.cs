/*
 * Describes one guardian slot as a protobuf message of four required fields: a slot index, a hero
 * id string, a time held as a 64-bit integer and a running earned total, with the numbers written
 * even when zero.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AllianceGuardian")]
  public class AllianceGuardian : global::ProtoBuf.IExtensible {
    private int _index;
    private string _heroId;
    /// <summary>
    /// Held as long and written as a plain varint; this code does not fix the unit, so the sender
    /// and reader must agree on it.
    /// </summary>
    private long _time;
    private int _totalEarned;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int index {
      get { return _index; }
      set { _index = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"heroId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string heroId {
      get { return _heroId; }
      set { _heroId = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long time {
      get { return _time; }
      set { _time = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"totalEarned", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int totalEarned {
      get { return _totalEarned; }
      set { _totalEarned = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
