/*
 * Defines a protobuf-net message with four required members, a string and three integers, and two
 * optional ones, a float and an integer. The optional members keep nullable backing fields so that
 * presence survives a round trip. A Specified property and the name-matched ShouldSerialize and
 * Reset methods decide whether protobuf-net writes them.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Dungeon")]
  public class Dungeon : global::ProtoBuf.IExtensible {
    private string _defId;
    private int _tier;
    private int _stage;
    private int _tryTime;
    /// <summary>
    /// Nullable so that an absent value differs from 0f; the getter returns 0f in both cases.
    /// </summary>
    private float? _realmProgress;
    private int? _resetTime;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"defId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string defId {
      get { return _defId; }
      set { _defId = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"tier", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int tier {
      get { return _tier; }
      set { _tier = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"stage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int stage {
      get { return _stage; }
      set { _stage = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"tryTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int tryTime {
      get { return _tryTime; }
      set { _tryTime = value; }
    }

    /// <summary>
    /// FixedSize writes the float as four little-endian IEEE 754 bytes, whatever its value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"realmProgress", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float realmProgress {
      get { return _realmProgress ?? default(float); }
      set { _realmProgress = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool realmProgressSpecified {
      get { return _realmProgress != null; }
      // Turning presence on while unset stores 0f, and turning it off sets null so tag 5 is
      // skipped; asking for the current state changes nothing.
      set { if (value == (_realmProgress == null)) _realmProgress = value ? realmProgress : (float?)null; }
    }
    private bool ShouldSerializerealmProgress() { return realmProgressSpecified; }
    private void ResetrealmProgress() { realmProgressSpecified = false; }

    /// <summary>
    /// Plain varint for tag 6: a value up to 127 fits in one byte.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"resetTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int resetTime {
      get { return _resetTime ?? default(int); }
      set { _resetTime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool resetTimeSpecified {
      get { return _resetTime != null; }
      // Same presence rule as realmProgressSpecified, with 0 stored when presence is switched on.
      set { if (value == (_resetTime == null)) _resetTime = value ? resetTime : (int?)null; }
    }
    private bool ShouldSerializeresetTime() { return resetTimeSpecified; }
    private void ResetresetTime() { resetTimeSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
