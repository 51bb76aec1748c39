/*
 * Records a single hire as three required fields, a user id, an index and a time, with the numbers
 * written even when zero; AllianceGuardianHireHistory.records holds instances of this type.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AllianceGuardianHireRecord")]
  public class AllianceGuardianHireRecord : global::ProtoBuf.IExtensible {
    private string _userId;
    /// <summary>
    /// Written with TwosComplement, so a negative index costs ten bytes on the wire instead of the
    /// one byte that ZigZag encoding would need for -1.
    /// </summary>
    private int _index;
    private long _time;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string userId {
      get { return _userId; }
      set { _userId = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int index {
      get { return _index; }
      set { _index = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long time {
      get { return _time; }
      set { _time = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
