/*
 * Summary response carrying a required user id string and a required nested match record under
 * tags 1 and 2.
 */
namespace net.velmevel.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgCombatReplaySummaryRsp")]
  public class MsgCombatReplaySummaryRsp : global::ProtoBuf.IExtensible
  {
    private string _userId;
    private MatchRecord _matchRecord;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string userId
    {
      get { return _userId; }
      set { _userId = value; }
    }

    /// <summary>
    /// Required but a reference type, so it is null until assigned or decoded; check it before use.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"matchRecord", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public MatchRecord matchRecord
    {
      get { return _matchRecord; }
      set { _matchRecord = value; }
    }

    /// <summary>
    /// Keeps any fields this class does not declare.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

}
