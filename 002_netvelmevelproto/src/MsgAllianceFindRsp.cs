namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgAllianceFindRsp")]
  public class MsgAllianceFindRsp : global::ProtoBuf.IExtensible {
    private AllianceBrief _alliance = null;
    // The serializer held no Read or Write of this message; alliance, its one field, is the AllianceBrief
    // that AllianceMgr.UpdateSearchResult takes.
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"alliance", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AllianceBrief alliance {
      get { return _alliance; }
      set { _alliance = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
