/*
 * Describes one quest's status as a protobuf-net message: a required id, a state enum and an
 * updateTime, plus an optional progress held as int? so that "not set" differs from 0. The
 * progressSpecified, ShouldSerializeprogress and Resetprogress members all read or clear that one
 * nullable field, and it decides whether field 4 goes on the wire.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"QuestNode")]
  public class QuestNode : global::ProtoBuf.IExtensible {
    private string _id;
    private QuestStateType _state;
    private int _updateTime;
    private int? _progress;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id {
      get { return _id; }
      set { _id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public QuestStateType state {
      get { return _state; }
      set { _state = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"updateTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int updateTime {
      get { return _updateTime; }
      set { _updateTime = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"progress", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int progress {
      // Reads as 0 when unset, so a caller that must tell "no progress" from a real 0 checks
      // progressSpecified instead.
      get { return _progress ?? default(int); }
      set { _progress = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool progressSpecified {
      get { return _progress != null; }
      // Acts only when the flag would change. Setting true on a null field stores the getter's
      // value, which is 0. Setting false on a stored 7 nulls it. Setting true while 7 is stored
      // leaves the 7.
      set { if (value == (_progress == null)) _progress = value ? progress : (int?)null; }
    }
    private bool ShouldSerializeprogress() { return progressSpecified; }
    private void Resetprogress() { progressSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
