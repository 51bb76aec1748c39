namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgPlayerBuffNty")]
  public class MsgPlayerBuffNty : global::ProtoBuf.IExtensible {
    private PlayerBuffs _buffs = null;
    // The type of buffs is never named by the serializer; PlayerBuffs, as Player.UpdateBuffs and MsgPlayerDataRsp.buffs take it.
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"buffs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PlayerBuffs buffs {
      get { return _buffs; }
      set { _buffs = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
