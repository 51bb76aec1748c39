/*
 * Wraps a required int at tag 1, an optional unread count at tag 2 and a repeated list of Mail
 * messages at tag 3, keeping unknown tags for re-serialization.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Mailbox")]
  public class Mailbox : global::ProtoBuf.IExtensible {
    private int _availableMailId;
    private int? _unreadMailNum;
    private readonly global::System.Collections.Generic.List<Mail> _mails = new global::System.Collections.Generic.List<Mail>();
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"availableMailId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int availableMailId {
      get { return _availableMailId; }
      set { _availableMailId = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"unreadMailNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int unreadMailNum {
      // An absent unreadMailNum reads as 0; unreadMailNumSpecified tells that apart from a sent 0.
      get { return _unreadMailNum ?? default(int); }
      set { _unreadMailNum = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool unreadMailNumSpecified {
      get { return _unreadMailNum != null; }
      // Acts only on a change of state: turning it on stores 0, and turning it off discards the
      // stored count.
      set { if (value == (_unreadMailNum == null)) _unreadMailNum = value ? unreadMailNum : (int?)null; }
    }
    private bool ShouldSerializeunreadMailNum() { return unreadMailNumSpecified; }
    private void ResetunreadMailNum() { unreadMailNumSpecified = false; }

    [global::ProtoBuf.ProtoMember(3, Name=@"mails", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Mail> mails {
      // Get-only and created with the object, so Mail entries are added in place; each is written
      // as a nested message.
      get { return _mails; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
