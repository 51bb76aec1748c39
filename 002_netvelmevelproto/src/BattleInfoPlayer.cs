/*
 * Carries a protobuf-net message whose seven members, tags 1 to 7, are all optional: three strings
 * and four integers. Each member keeps a nullable backing field so the class can tell "never set"
 * apart from a value equal to the default. The public getter hides that difference by returning
 * the empty string or 0, and a matching Specified property exposes whether the value is present.
 * protobuf-net finds the private ShouldSerialize and Reset methods by their names, so a member is
 * written only while its backing field is non-null. Unknown fields met while reading are kept in
 * the extension object.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleInfoPlayer")]
  public class BattleInfoPlayer : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Null means the name was absent or cleared; the getter, the Specified property and the
    /// ShouldSerialize method of this member all read this one field.
    /// </summary>
    private string _name;
    private string _icon;
    private string _alliance;
    private int? _level;
    private int? _power;
    private int? _rating;
    private int? _ratingChange;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name {
      // Falls back to the empty string, so a caller reading only this property cannot tell an
      // absent name from an empty one; nameSpecified makes that distinction.
      get { return _name ?? ""; }
      set { _name = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nameSpecified {
      get { return _name != null; }
      // Acts only when the request differs from the current state. With _name null, setting true
      // stores the getter's "" so the field becomes present but empty. With _name holding "abc",
      // setting false clears it to null, while setting true leaves "abc" untouched.
      set { if (value == (_name == null)) _name = value ? name : null; }
    }
    /// <summary>
    /// protobuf-net finds this by name; returning false keeps tag 1 out of the encoded output.
    /// </summary>
    private bool ShouldSerializename() { return nameSpecified; }
    /// <summary>
    /// Also found by name; it clears the field back to null through nameSpecified.
    /// </summary>
    private void Resetname() { nameSpecified = false; }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string icon {
      get { return _icon ?? ""; }
      set { _icon = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool iconSpecified {
      get { return _icon != null; }
      set { if (value == (_icon == null)) _icon = value ? icon : null; }
    }
    private bool ShouldSerializeicon() { return iconSpecified; }
    private void Reseticon() { iconSpecified = false; }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"alliance", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string alliance {
      get { return _alliance ?? ""; }
      set { _alliance = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool allianceSpecified {
      get { return _alliance != null; }
      set { if (value == (_alliance == null)) _alliance = value ? alliance : null; }
    }
    private bool ShouldSerializealliance() { return allianceSpecified; }
    private void Resetalliance() { allianceSpecified = false; }

    /// <summary>
    /// Varint encoding without zigzag: a level of 5 takes one byte, but any negative level takes
    /// ten bytes on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int level {
      get { return _level ?? default(int); }
      set { _level = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool levelSpecified {
      get { return _level != null; }
      // Same pattern as nameSpecified: turning presence on while unset stores 0, because the
      // getter falls back to default(int).
      set { if (value == (_level == null)) _level = value ? level : (int?)null; }
    }
    private bool ShouldSerializelevel() { return levelSpecified; }
    private void Resetlevel() { levelSpecified = false; }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"power", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int power {
      get { return _power ?? default(int); }
      set { _power = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool powerSpecified {
      get { return _power != null; }
      set { if (value == (_power == null)) _power = value ? power : (int?)null; }
    }
    private bool ShouldSerializepower() { return powerSpecified; }
    private void Resetpower() { powerSpecified = false; }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"rating", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int rating {
      get { return _rating ?? default(int); }
      set { _rating = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool ratingSpecified {
      get { return _rating != null; }
      set { if (value == (_rating == null)) _rating = value ? rating : (int?)null; }
    }
    private bool ShouldSerializerating() { return ratingSpecified; }
    private void Resetrating() { ratingSpecified = false; }

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"ratingChange", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ratingChange {
      get { return _ratingChange ?? default(int); }
      set { _ratingChange = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool ratingChangeSpecified {
      get { return _ratingChange != null; }
      set { if (value == (_ratingChange == null)) _ratingChange = value ? ratingChange : (int?)null; }
    }
    private bool ShouldSerializeratingChange() { return ratingChangeSpecified; }
    private void ResetratingChange() { ratingChangeSpecified = false; }

    /// <summary>
    /// Filled lazily by Extensible.GetExtensionObject; it holds fields whose tags this class does
    /// not declare, so they survive a read followed by a write.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
