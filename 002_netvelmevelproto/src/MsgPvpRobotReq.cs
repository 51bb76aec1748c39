/*
 * Protobuf-net request carrying one required userId string in tag 1; any unknown fields are held
 * by the extension object.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgPvpRobotReq")]
  public class MsgPvpRobotReq : global::ProtoBuf.IExtensible {
    private string _userId;
    /// <summary>
    /// The setter stores whatever it is given; no format is enforced here.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string userId {
      get { return _userId; }
      set { _userId = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
