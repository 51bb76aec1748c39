/*
 * Notification carrying an optional Crusader state and an optional wait time; either can be absent
 * independently of the other.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgCrusaderNty")]
  public class MsgCrusaderNty : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Null until set, and DefaultValue(null) keeps a null state off the wire. After reading a
    /// message without tag 1, it stays null.
    /// </summary>
    private Crusader _state = null;
    private long? _stillNeedWaitTime;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Crusader state {
      get { return _state; }
      set { _state = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stillNeedWaitTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long stillNeedWaitTime {
      // An absent wait time reads as 0, the same as an explicit 0. stillNeedWaitTimeSpecified
      // tells them apart, and ResetstillNeedWaitTime makes it absent again.
      get { return _stillNeedWaitTime ?? default(long); }
      set { _stillNeedWaitTime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool stillNeedWaitTimeSpecified {
      get { return _stillNeedWaitTime != null; }
      set { if (value == (_stillNeedWaitTime == null)) _stillNeedWaitTime = value ? stillNeedWaitTime : (long?)null; }
    }
    private bool ShouldSerializestillNeedWaitTime() { return stillNeedWaitTimeSpecified; }
    private void ResetstillNeedWaitTime() { stillNeedWaitTimeSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
