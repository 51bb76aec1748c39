/*
 * Defines a protobuf-net message with a required string and two required integers, tags 1 to 3,
 * and a repeated list of nested EventRewardRecord messages, tag 4.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventInfo")]
  public class EventInfo : global::ProtoBuf.IExtensible {
    private string _eventId;
    private int _endTime;
    private int _eventPoint;
    /// <summary>
    /// Readonly and created up front, so it is never null; protobuf-net appends decoded records to
    /// it, and decoding into an object that already holds records keeps the old ones.
    /// </summary>
    private readonly global::System.Collections.Generic.List<EventRewardRecord> _eventRecords = new global::System.Collections.Generic.List<EventRewardRecord>();
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"eventId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string eventId {
      get { return _eventId; }
      set { _eventId = value; }
    }

    /// <summary>
    /// Sent as a signed 32-bit varint, so a value beyond int.MaxValue cannot be held.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"endTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int endTime {
      get { return _endTime; }
      set { _endTime = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"eventPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int eventPoint {
      get { return _eventPoint; }
      set { _eventPoint = value; }
    }

    [global::ProtoBuf.ProtoMember(4, Name=@"eventRecords", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<EventRewardRecord> eventRecords {
      get { return _eventRecords; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
