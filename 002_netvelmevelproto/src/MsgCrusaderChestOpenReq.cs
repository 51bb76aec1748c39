/*
 * Request message with a single required int round under tag 1.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgCrusaderChestOpenReq")]
  public class MsgCrusaderChestOpenReq : global::ProtoBuf.IExtensible {
    private int _round;
    /// <summary>
    /// TwosComplement writes round as a plain varint. Round 3 takes one byte, while any negative
    /// round takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"round", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int round {
      get { return _round; }
      set { _round = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
