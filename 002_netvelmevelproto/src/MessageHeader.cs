/*
 * Describes a message header: a required MessageId, then optional user and session ids, a message
 * index, version and asset sub-messages, and an error code under tag 101. Optional scalars sit in
 * nullable fields so that absent differs from zero or empty. Each has a Specified flag and a
 * ShouldSerialize/Reset pair that protobuf-net consults before writing, while the sub-messages use
 * null as absent. The getters hide absence by returning "", 0 or the default ErrorCode, so code
 * reading a header should test the Specified flags, not just the values.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MessageHeader")]
  public class MessageHeader : global::ProtoBuf.IExtensible {
    private MessageId _id;
    private string _userid;
    private string _sessionid;
    /// <summary>
    /// int? and ErrorCode? let messageIndex and err be missing from the wire instead of being
    /// written as 0.
    /// </summary>
    private int? _messageIndex;
    private MessageVersion _version = null;
    private MessageAsset _asset = null;
    private ErrorCode? _err;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public MessageId id {
      get { return _id; }
      set { _id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"userid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string userid {
      get { return _userid ?? ""; }
      set { _userid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool useridSpecified {
      get { return _userid != null; }
      // Same toggle rule as the other flags. True on a null userid stores "", so tag 2 is written
      // empty. False on a set userid drops it, and any other combination changes nothing.
      set { if (value == (_userid == null)) _userid = value ? userid : null; }
    }
    private bool ShouldSerializeuserid() { return useridSpecified; }
    private void Resetuserid() { useridSpecified = false; }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"sessionid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string sessionid {
      get { return _sessionid ?? ""; }
      set { _sessionid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool sessionidSpecified {
      get { return _sessionid != null; }
      set { if (value == (_sessionid == null)) _sessionid = value ? sessionid : null; }
    }
    private bool ShouldSerializesessionid() { return sessionidSpecified; }
    private void Resetsessionid() { sessionidSpecified = false; }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"messageIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int messageIndex {
      // An absent index reads as 0, the same as an explicit 0. A header given messageIndex = 0
      // writes tag 4, while a fresh header does not; only messageIndexSpecified shows the
      // difference.
      get { return _messageIndex ?? default(int); }
      set { _messageIndex = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool messageIndexSpecified {
      get { return _messageIndex != null; }
      set { if (value == (_messageIndex == null)) _messageIndex = value ? messageIndex : (int?)null; }
    }
    private bool ShouldSerializemessageIndex() { return messageIndexSpecified; }
    private void ResetmessageIndex() { messageIndexSpecified = false; }

    /// <summary>
    /// Version and asset start null and are written only once set. Reading a header without tag 5
    /// or 6 leaves them null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MessageVersion version {
      get { return _version; }
      set { _version = value; }
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"asset", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MessageAsset asset {
      get { return _asset; }
      set { _asset = value; }
    }

    [global::ProtoBuf.ProtoMember(101, IsRequired = false, Name=@"err", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ErrorCode err {
      // A missing err reads as default(ErrorCode), the enum's zero value, so a zero code and no
      // code look alike through this getter.
      get { return _err ?? default(ErrorCode); }
      set { _err = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool errSpecified {
      get { return _err != null; }
      // True on a null field stores the current getter result, default(ErrorCode). False on a set
      // field discards the code. Other combinations leave it unchanged.
      set { if (value == (_err == null)) _err = value ? err : (ErrorCode?)null; }
    }
    private bool ShouldSerializeerr() { return errSpecified; }
    private void Reseterr() { errSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
