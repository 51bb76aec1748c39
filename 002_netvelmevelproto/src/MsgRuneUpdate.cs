/*
 * Same wire layout as the power-up reply: protobuf-net writes id as required field 1 and rune as
 * optional field 2, so a receiver handles one int plus a nullable nested value.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRuneUpdate")]
  public class MsgRuneUpdate : global::ProtoBuf.IExtensible {
    private int _id;
    private Rune _rune = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// A null rune is omitted; a present one is written as a length-prefixed nested value after the
    /// id.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rune", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Rune rune {
      get { return _rune; }
      set { _rune = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
