/*
 * Request message with a single required long restartTime under tag 1.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgCrusaderRestartReq")]
  public class MsgCrusaderRestartReq : global::ProtoBuf.IExtensible {
    private long _restartTime;
    /// <summary>
    /// Required and written as a varint of the long, so a value is always sent, including zero.
    /// Values from 0 to 127 fit in one byte.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"restartTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long restartTime {
      get { return _restartTime; }
      set { _restartTime = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
