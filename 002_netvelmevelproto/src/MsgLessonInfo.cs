/*
 * Protobuf-net message describing one lesson: a required name and two required flags for
 * completion and enablement in tags 1 to 3, plus an optional ODate in tag 4. Unknown fields go to
 * the extension object.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgLessonInfo")]
  public class MsgLessonInfo : global::ProtoBuf.IExtensible {
    private string _lessonName;
    private bool _lessonComplete;
    private bool _lessonEnabled;
    /// <summary>
    /// Starts null and stays null when tag 4 is absent on the wire; readers must check it before
    /// use.
    /// </summary>
    private ODate _lastZoneDate = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"lessonName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string lessonName {
      get { return _lessonName; }
      set { _lessonName = value; }
    }

    /// <summary>
    /// Required booleans are written even when false, so a receiver sees false explicitly rather
    /// than by omission.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"lessonComplete", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool lessonComplete {
      get { return _lessonComplete; }
      set { _lessonComplete = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"lessonEnabled", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool lessonEnabled {
      get { return _lessonEnabled; }
      set { _lessonEnabled = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"lastZoneDate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ODate lastZoneDate {
      get { return _lastZoneDate; }
      set { _lastZoneDate = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
