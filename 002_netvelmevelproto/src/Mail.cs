/*
 * Represents one mail as a protobuf message with five required fields: id, sender id, icon, title
 * and send time. Sender, expire time, readed and text are optional, and attachments is a repeated
 * list of GameThingInfo. Optional members sit in nullable fields whose Specified flags, through
 * ShouldSerialize, decide whether protobuf-net writes them. Their getters fall back to 0, false or
 * an empty string. The attachments list exists from construction and is filled in place, and
 * unknown tags survive in the extension object.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Mail")]
  public class Mail : global::ProtoBuf.IExtensible {
    private int _mailId;
    private string _senderId;
    private string _sender;
    private string _icon;
    private string _title;
    /// <summary>
    /// A 64-bit value written as a TwosComplement varint; it is required, so it is sent even when
    /// 0.
    /// </summary>
    private long _sendTime;
    /// <summary>
    /// Null means no expire time was given, and expireTime then reads 0.
    /// </summary>
    private long? _expireTime;
    private bool? _readed;
    private string _text;
    private readonly global::System.Collections.Generic.List<GameThingInfo> _attachments = new global::System.Collections.Generic.List<GameThingInfo>();
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"mailId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int mailId {
      get { return _mailId; }
      set { _mailId = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"senderId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string senderId {
      get { return _senderId; }
      set { _senderId = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"sender", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string sender {
      get { return _sender ?? ""; }
      set { _sender = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool senderSpecified {
      get { return _sender != null; }
      set { if (value == (_sender == null)) _sender = value ? sender : null; }
    }
    private bool ShouldSerializesender() { return senderSpecified; }
    private void Resetsender() { senderSpecified = false; }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string icon {
      get { return _icon; }
      set { _icon = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string title {
      // icon and title are required strings with no fallback, so they read as null until set.
      get { return _title; }
      set { _title = value; }
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"sendTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long sendTime {
      get { return _sendTime; }
      set { _sendTime = value; }
    }

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"expireTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long expireTime {
      get { return _expireTime ?? default(long); }
      set { _expireTime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool expireTimeSpecified {
      get { return _expireTime != null; }
      // Example: expireTimeSpecified = true on a fresh mail stores 0L and sends tag 7 as 0;
      // setting it to false clears the field.
      set { if (value == (_expireTime == null)) _expireTime = value ? expireTime : (long?)null; }
    }
    private bool ShouldSerializeexpireTime() { return expireTimeSpecified; }
    private void ResetexpireTime() { expireTimeSpecified = false; }

    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"readed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool readed {
      // An absent readed reads as false, so readedSpecified is needed to tell unset from false.
      get { return _readed ?? default(bool); }
      set { _readed = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool readedSpecified {
      get { return _readed != null; }
      set { if (value == (_readed == null)) _readed = value ? readed : (bool?)null; }
    }
    private bool ShouldSerializereaded() { return readedSpecified; }
    private void Resetreaded() { readedSpecified = false; }

    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"text", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string text {
      // Absent text reads as an empty string; assigning null removes it from the output.
      get { return _text ?? ""; }
      set { _text = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool textSpecified {
      get { return _text != null; }
      set { if (value == (_text == null)) _text = value ? text : null; }
    }
    private bool ShouldSerializetext() { return textSpecified; }
    private void Resettext() { textSpecified = false; }

    [global::ProtoBuf.ProtoMember(10, Name=@"attachments", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GameThingInfo> attachments {
      // Each GameThingInfo is written as a nested message under its own tag 10; the list has no
      // setter, so change its contents with Clear and Add.
      get { return _attachments; }
    }

    /// <summary>
    /// Holds fields with unknown tags read from the wire and is allocated on first need.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
