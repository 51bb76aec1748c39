/*
 * Request naming a battle by its long id and a replay mode, both required and written as varints
 * under tags 1 and 2.
 */
namespace net.velmevel.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgCombatReplayReq")]
  public class MsgCombatReplayReq : global::ProtoBuf.IExtensible
  {
    private long _battleId;
    private ReplayMode _replayMode;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"battleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long battleId
    {
      get { return _battleId; }
      set { _battleId = value; }
    }

    /// <summary>
    /// The enum travels as its numeric value, and the response echoes the same field on tag 2.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"replayMode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ReplayMode replayMode
    {
      get { return _replayMode; }
      set { _replayMode = value; }
    }

    /// <summary>
    /// Stores any fields this class does not declare.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

}
