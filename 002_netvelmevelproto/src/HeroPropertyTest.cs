/*
 * Holds a required name with an optional float and an optional int. Each optional is kept in a
 * nullable field with a Specified flag, and the ShouldSerialize methods report that flag so
 * protobuf-net writes only the values that were set.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HeroPropertyTest")]
  public class HeroPropertyTest : global::ProtoBuf.IExtensible {
    private string _name;
    private float? _fvalue;
    private int? _ivalue;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name {
      get { return _name; }
      set { _name = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"fvalue", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float fvalue {
      // FixedSize makes fvalue a 4-byte float on the wire; when absent it reads as 0.
      get { return _fvalue ?? default(float); }
      set { _fvalue = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool fvalueSpecified {
      get { return _fvalue != null; }
      // Setting fvalueSpecified to true on an unset value stores 0f; setting it to false discards
      // whatever float was held.
      set { if (value == (_fvalue == null)) _fvalue = value ? fvalue : (float?)null; }
    }
    private bool ShouldSerializefvalue() { return fvalueSpecified; }
    private void Resetfvalue() { fvalueSpecified = false; }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ivalue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ivalue {
      // ivalue is independent of fvalue, so both, either or neither may be present.
      get { return _ivalue ?? default(int); }
      set { _ivalue = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool ivalueSpecified {
      get { return _ivalue != null; }
      set { if (value == (_ivalue == null)) _ivalue = value ? ivalue : (int?)null; }
    }
    private bool ShouldSerializeivalue() { return ivalueSpecified; }
    private void Resetivalue() { ivalueSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
