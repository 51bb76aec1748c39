/*
 * Protobuf-net response repeating the request's platform, snsid and context in tags 1 to 3, then
 * adding a required userId (tag 4), an optional name (tag 5) and a required level (tag 6). The
 * optional name is a nullable string whose Specified flag and ShouldSerialize/Reset pair decide
 * whether tag 5 is written.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgQueryUserInfoBySnsRsp")]
  public class MsgQueryUserInfoBySnsRsp : global::ProtoBuf.IExtensible {
    private string _platform;
    private string _snsid;
    private string _context;
    private string _userId;
    /// <summary>
    /// Null means tag 5 is absent; the name getter turns that into an empty string, so only
    /// nameSpecified separates no name from an empty one.
    /// </summary>
    private string _name;
    private int _level;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"platform", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string platform {
      get { return _platform; }
      set { _platform = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"snsid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string snsid {
      get { return _snsid; }
      set { _snsid = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"context", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string context {
      get { return _context; }
      set { _context = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string userId {
      get { return _userId; }
      set { _userId = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name {
      get { return _name ?? ""; }
      set { _name = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nameSpecified {
      get { return _name != null; }
      // Trace: setting true on a null name stores an empty string; setting false on a name such as
      // "abc" clears it to null; other calls change nothing.
      set { if (value == (_name == null)) _name = value ? name : null; }
    }
    private bool ShouldSerializename() { return nameSpecified; }
    private void Resetname() { nameSpecified = false; }

    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int level {
      get { return _level; }
      set { _level = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
