/*
 * Response message that pairs a required integer index with a required AllianceGuardianInfo
 * sub-message, encoded by protobuf-net under field numbers 1 and 2.
 */
namespace net.velmevel.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgAllianceGuardianDispatchRsp")]
  public class MsgAllianceGuardianDispatchRsp : global::ProtoBuf.IExtensible
  {
    private int _index;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int index
    {
      get { return _index; }
      set { _index = value; }
    }
    /// <summary>
    /// The guardian travels as a nested length-delimited message, so its own members are encoded by
    /// its own contract.
    /// </summary>
    private AllianceGuardianInfo _guardian;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"guardian", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public AllianceGuardianInfo guardian
    {
      get { return _guardian; }
      set { _guardian = value; }
    }
    /// <summary>
    /// Holds wire fields that match no declared member; GetExtensionObject creates it lazily only
    /// when createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
