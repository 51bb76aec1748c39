/*
 * Holds two required protobuf fields, a string at tag 1 and an int at tag 2, and keeps any unknown
 * fields read from the wire so they are written back out.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventRewardRecord")]
  public class EventRewardRecord : global::ProtoBuf.IExtensible {
    private string _rewardStr;
    private int _count;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"rewardStr", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string rewardStr {
      get { return _rewardStr; }
      set { _rewardStr = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int count {
      get { return _count; }
      set { _count = value; }
    }

    /// <summary>
    /// Created lazily by protobuf-net when unrecognised tags are met; stays null for messages that
    /// carry none.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
