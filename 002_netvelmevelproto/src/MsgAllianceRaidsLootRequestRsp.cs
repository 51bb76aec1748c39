/*
 * Response message returning a single required AllianceRaidsRequestQueue sub-message at field
 * number 1. The queue's contents are encoded by its own contract as a nested message.
 */
namespace net.velmevel.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgAllianceRaidsLootRequestRsp")]
  public class MsgAllianceRaidsLootRequestRsp : global::ProtoBuf.IExtensible
  {
    private AllianceRaidsRequestQueue _queue;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"queue", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public AllianceRaidsRequestQueue queue
    {
      get { return _queue; }
      set { _queue = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
