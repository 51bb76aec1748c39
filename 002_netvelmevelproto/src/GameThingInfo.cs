/*
 * Describes one counted thing as a protobuf message with a required thing and count, optional key
 * and note strings, and an optional nested Rune. The strings use the same presence pattern as
 * scalar optionals and read as an empty string when absent. rune stays off the wire simply by
 * being null.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GameThingInfo")]
  public class GameThingInfo : global::ProtoBuf.IExtensible {
    private GameThing _thing;
    private int _count;
    private string _key;
    /// <summary>
    /// A null rune is omitted from the output; DefaultValue(null) records that null is its default.
    /// </summary>
    private Rune _rune = null;
    private string _note;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"thing", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GameThing thing {
      get { return _thing; }
      set { _thing = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int count {
      get { return _count; }
      set { _count = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string key {
      // Returns an empty string when unset, so absent and empty look alike without keySpecified;
      // assigning null makes the key absent again.
      get { return _key ?? ""; }
      set { _key = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool keySpecified {
      get { return _key != null; }
      // Turning the flag on while unset stores an empty string, so the key is then written as a
      // zero-length value.
      set { if (value == (_key == null)) _key = value ? key : null; }
    }
    private bool ShouldSerializekey() { return keySpecified; }
    private void Resetkey() { keySpecified = false; }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"rune", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Rune rune {
      get { return _rune; }
      set { _rune = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"note", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string note {
      get { return _note ?? ""; }
      set { _note = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool noteSpecified {
      get { return _note != null; }
      set { if (value == (_note == null)) _note = value ? note : null; }
    }
    private bool ShouldSerializenote() { return noteSpecified; }
    private void Resetnote() { noteSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
