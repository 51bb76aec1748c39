/*
 * Records one completed quest entry as a protobuf-net message: a string baseId at field 1 and an
 * int completeTime at field 2 as a TwosComplement varint, both marked required. Unknown fields met
 * while reading are stored in extensionObject through the IExtensible hook, so re-serializing
 * keeps them.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"QuestHistoryNode")]
  public class QuestHistoryNode : global::ProtoBuf.IExtensible {
    private string _baseId;
    private int _completeTime;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"baseId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string baseId {
      get { return _baseId; }
      set { _baseId = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"completeTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int completeTime {
      get { return _completeTime; }
      set { _completeTime = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
