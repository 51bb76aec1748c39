/*
 * Holds three optional long values, each in a nullable field shared by its getter, setter,
 * Specified property, ShouldSerialize and Reset methods. A field left null is skipped when writing
 * and reads back as 0. A reader must therefore check the Specified property to tell a value that
 * was not sent from a sent zero. None of the three is required.
 */
namespace net.velmevel.proto {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FreeChestSnapshot")]
  public class FreeChestSnapshot : global::ProtoBuf.IExtensible {
    private long? _nextFreeBronze;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nextFreeBronze", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long nextFreeBronze {
      get { return _nextFreeBronze ?? default(long); }
      set { _nextFreeBronze = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nextFreeBronzeSpecified {
      get { return _nextFreeBronze != null; }
      set {
        // With nextFreeBronze unset, setting this to true stores 0, so field 1 is then written as
        // 0. Setting it to false afterwards returns the field to null. Setting it to its current
        // state does nothing.
        if (value == (_nextFreeBronze == null)) _nextFreeBronze = value ? nextFreeBronze : (long?)null;
      }
    }
    /// <summary>
    /// protobuf-net calls this by name before writing field 1 and leaves the field out when it
    /// returns false.
    /// </summary>
    private bool ShouldSerializenextFreeBronze() { return nextFreeBronzeSpecified; }
    /// <summary>
    /// Reset clears the value through the Specified setter, so the field goes back to null rather
    /// than to 0.
    /// </summary>
    private void ResetnextFreeBronze() { nextFreeBronzeSpecified = false; }

    private long? _nextFreeSilver;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nextFreeSilver", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long nextFreeSilver {
      get { return _nextFreeSilver ?? default(long); }
      set { _nextFreeSilver = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nextFreeSilverSpecified {
      get { return _nextFreeSilver != null; }
      set {
        if (value == (_nextFreeSilver == null)) _nextFreeSilver = value ? nextFreeSilver : (long?)null;
      }
    }
    private bool ShouldSerializenextFreeSilver() { return nextFreeSilverSpecified; }
    private void ResetnextFreeSilver() { nextFreeSilverSpecified = false; }

    private long? _nextFreeGolden;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nextFreeGolden", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long nextFreeGolden {
      get { return _nextFreeGolden ?? default(long); }
      set { _nextFreeGolden = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nextFreeGoldenSpecified {
      get { return _nextFreeGolden != null; }
      set {
        if (value == (_nextFreeGolden == null)) _nextFreeGolden = value ? nextFreeGolden : (long?)null;
      }
    }
    private bool ShouldSerializenextFreeGolden() { return nextFreeGoldenSpecified; }
    private void ResetnextFreeGolden() { nextFreeGoldenSpecified = false; }

    /// <summary>
    /// Keeps unknown fields so they survive a re-write.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
