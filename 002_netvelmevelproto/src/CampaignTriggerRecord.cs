/*
 * Defines a protobuf-net message with a required integer id and an optional 64-bit time, tags 1
 * and 2.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CampaignTriggerRecord")]
  public class CampaignTriggerRecord : global::ProtoBuf.IExtensible {
    private int _id;
    /// <summary>
    /// Null marks time as absent; the getter then returns 0, so only timeSpecified tells an absent
    /// time from a stored 0.
    /// </summary>
    private long? _time;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id {
      get { return _id; }
      set { _id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long time {
      get { return _time ?? default(long); }
      set { _time = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool timeSpecified {
      get { return _time != null; }
      // The cast of null to long? gives both branches of the conditional the same type.
      set { if (value == (_time == null)) _time = value ? time : (long?)null; }
    }
    /// <summary>
    /// protobuf-net queries this by name before writing tag 2.
    /// </summary>
    private bool ShouldSerializetime() { return timeSpecified; }
    private void Resettime() { timeSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
