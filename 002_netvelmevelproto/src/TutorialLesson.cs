/*
 * Records one tutorial lesson as a protobuf-net message: a required lessonName and an optional
 * lastFinishTime held as long?, so that "never finished" differs from 0. The Specified flag and
 * the ShouldSerialize and Reset pair all key on that nullable field to decide whether field 2 is
 * written.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TutorialLesson")]
  public class TutorialLesson : global::ProtoBuf.IExtensible {
    private string _lessonName;
    private long? _lastFinishTime;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"lessonName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string lessonName {
      get { return _lessonName; }
      set { _lessonName = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"lastFinishTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long lastFinishTime {
      // Reads as 0 when unset; check lastFinishTimeSpecified before treating 0 as a real time.
      get { return _lastFinishTime ?? default(long); }
      set { _lastFinishTime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool lastFinishTimeSpecified {
      get { return _lastFinishTime != null; }
      // Setting true on an unset field stores 0; setting false drops any stored value.
      set { if (value == (_lastFinishTime == null)) _lastFinishTime = value ? lastFinishTime : (long?)null; }
    }
    private bool ShouldSerializelastFinishTime() { return lastFinishTimeSpecified; }
    private void ResetlastFinishTime() { lastFinishTimeSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
