/*
 * Request asking for a summary, with a required user id string under tag 1 and a required long
 * battle id as a varint under tag 2.
 */
namespace net.velmevel.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgCombatReplaySummaryReq")]
  public class MsgCombatReplaySummaryReq : global::ProtoBuf.IExtensible
  {
    private string _userId;
    private long _battleId;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string userId
    {
      get { return _userId; }
      set { _userId = value; }
    }

    /// <summary>
    /// Encoded as a plain varint; a negative id would take ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"battleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long battleId
    {
      get { return _battleId; }
      set { _battleId = value; }
    }

    /// <summary>
    /// Unknown fields are kept here across a decode and re-encode.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

}
