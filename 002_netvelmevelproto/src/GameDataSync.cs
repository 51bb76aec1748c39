/*
 * Groups one repeated int list, five optional scalars and a repeated list of Broadcast messages
 * into a protobuf message. Each optional scalar lives in a nullable field. Its value property
 * reads that field and falls back to zero or false, and the paired Specified flag reports whether
 * a value is present. protobuf-net consults ShouldSerialize before writing, so only fields that
 * were assigned or read from the wire are emitted. Both lists are created with the object and have
 * no setters, so callers and the deserializer fill them in place. Unknown tags are held in the
 * extension object.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GameDataSync")]
  public class GameDataSync : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Repeated tag 1 with no packed option, so each entry goes out under its own tag; under
    /// TwosComplement varints a negative value costs ten bytes.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _resource = new global::System.Collections.Generic.List<int>();
    /// <summary>
    /// Null means absent; it becomes non-null as soon as gemCurrency is assigned, even to 0.
    /// </summary>
    private int? _gemCurrency;
    private int? _exp;
    private int? _level;
    private bool? _newMail;
    private int? _foodProductTime;
    private int? _pvpTicketProductTime;
    private readonly global::System.Collections.Generic.List<Broadcast> _broadcasts = new global::System.Collections.Generic.List<Broadcast>();
    [global::ProtoBuf.ProtoMember(1, Name=@"resource", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> resource {
      get { return _resource; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"gemCurrency", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int gemCurrency {
      // An absent value and an explicit 0 both read as 0 here; check gemCurrencySpecified to tell
      // them apart.
      get { return _gemCurrency ?? default(int); }
      set { _gemCurrency = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool gemCurrencySpecified {
      get { return _gemCurrency != null; }
      // Acts only when the request differs from the current state. With _gemCurrency null, setting
      // true stores the getter's 0. With it holding 7, setting false clears it to null, while
      // setting true leaves 7 alone.
      set { if (value == (_gemCurrency == null)) _gemCurrency = value ? gemCurrency : (int?)null; }
    }
    /// <summary>
    /// Follows protobuf-net's ShouldSerialize naming pattern, so an unset gemCurrency is skipped on
    /// write.
    /// </summary>
    private bool ShouldSerializegemCurrency() { return gemCurrencySpecified; }
    private void ResetgemCurrency() { gemCurrencySpecified = false; }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int exp {
      get { return _exp ?? default(int); }
      set { _exp = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool expSpecified {
      get { return _exp != null; }
      set { if (value == (_exp == null)) _exp = value ? exp : (int?)null; }
    }
    private bool ShouldSerializeexp() { return expSpecified; }
    private void Resetexp() { expSpecified = false; }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int level {
      get { return _level ?? default(int); }
      set { _level = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool levelSpecified {
      get { return _level != null; }
      set { if (value == (_level == null)) _level = value ? level : (int?)null; }
    }
    private bool ShouldSerializelevel() { return levelSpecified; }
    private void Resetlevel() { levelSpecified = false; }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"newMail", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool newMail {
      // A missing newMail reads as false, the same as an explicit false.
      get { return _newMail ?? default(bool); }
      set { _newMail = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool newMailSpecified {
      get { return _newMail != null; }
      set { if (value == (_newMail == null)) _newMail = value ? newMail : (bool?)null; }
    }
    private bool ShouldSerializenewMail() { return newMailSpecified; }
    private void ResetnewMail() { newMailSpecified = false; }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"foodProductTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int foodProductTime {
      get { return _foodProductTime ?? default(int); }
      set { _foodProductTime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool foodProductTimeSpecified {
      get { return _foodProductTime != null; }
      set { if (value == (_foodProductTime == null)) _foodProductTime = value ? foodProductTime : (int?)null; }
    }
    private bool ShouldSerializefoodProductTime() { return foodProductTimeSpecified; }
    private void ResetfoodProductTime() { foodProductTimeSpecified = false; }

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"pvpTicketProductTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pvpTicketProductTime {
      get { return _pvpTicketProductTime ?? default(int); }
      set { _pvpTicketProductTime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool pvpTicketProductTimeSpecified {
      get { return _pvpTicketProductTime != null; }
      set { if (value == (_pvpTicketProductTime == null)) _pvpTicketProductTime = value ? pvpTicketProductTime : (int?)null; }
    }
    private bool ShouldSerializepvpTicketProductTime() { return pvpTicketProductTimeSpecified; }
    private void ResetpvpTicketProductTime() { pvpTicketProductTimeSpecified = false; }

    /// <summary>
    /// Each element is written as a nested message under tag 8; reading into an existing instance
    /// appends to this list rather than replacing it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, Name=@"broadcasts", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Broadcast> broadcasts {
      get { return _broadcasts; }
    }

    /// <summary>
    /// Stores unknown fields from the wire; it is created lazily through
    /// Extensible.GetExtensionObject when createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
