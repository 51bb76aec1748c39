/*
 * Response message holding one required hero id string at field number 1, serialized by
 * protobuf-net. Any extra fields read from the wire are retained in the extension object for
 * re-serialization.
 */
namespace net.velmevel.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgAllianceGuardianRecallRsp")]
  public class MsgAllianceGuardianRecallRsp : global::ProtoBuf.IExtensible
  {
    private string _heroId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"heroId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string heroId
    {
      get { return _heroId; }
      set { _heroId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
