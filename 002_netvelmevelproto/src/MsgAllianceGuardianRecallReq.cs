/*
 * Request message with a single required field, a hero id string at field number 1, encoded by
 * protobuf-net. Unrecognised wire fields are parked in a lazily created extension object rather
 * than dropped.
 */
namespace net.velmevel.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgAllianceGuardianRecallReq")]
  public class MsgAllianceGuardianRecallReq : global::ProtoBuf.IExtensible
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
