/*
 * Tracks one user's attempts on a raid in four required fields (user id, try count, time and total
 * damage), with the numbers written even when zero.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AllianceRaidsTry")]
  public class AllianceRaidsTry : global::ProtoBuf.IExtensible {
    private string _userId;
    private int _tryCount;
    /// <summary>
    /// A 64-bit value written as a plain varint; this code does not fix the unit.
    /// </summary>
    private long _time;
    /// <summary>
    /// An int, so an accumulated total tops out at 2,147,483,647; code that builds this sum must
    /// keep it within int range.
    /// </summary>
    private int _totalDamage;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string userId {
      get { return _userId; }
      set { _userId = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"tryCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int tryCount {
      get { return _tryCount; }
      set { _tryCount = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long time {
      get { return _time; }
      set { _time = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"totalDamage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int totalDamage {
      get { return _totalDamage; }
      set { _totalDamage = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
