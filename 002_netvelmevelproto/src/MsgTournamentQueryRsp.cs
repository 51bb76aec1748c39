/*
 * Reply contract with one optional Tournament in field 1, named local; a null value is omitted, so
 * an empty reply decodes with local left null.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgTournamentQueryRsp")]
  public class MsgTournamentQueryRsp : global::ProtoBuf.IExtensible {
    private Tournament _local = null;
    /// <summary>
    /// Receivers must treat a null local as nothing returned, since this class never creates an
    /// instance itself.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"local", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Tournament local {
      get { return _local; }
      set { _local = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
