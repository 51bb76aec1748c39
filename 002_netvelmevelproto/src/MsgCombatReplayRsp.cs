/*
 * Replay response: echoes the battle id and replay mode, carries the required command set under
 * tag 3 and an optional match record under tag 4.
 */
namespace net.velmevel.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgCombatReplayRsp")]
  public class MsgCombatReplayRsp : global::ProtoBuf.IExtensible
  {
    private long _battleId;
    private ReplayMode _replayMode;
    private MsgCombatCommandSet _replayData;
    private MatchRecord _replayInfo = null;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"battleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long battleId
    {
      get { return _battleId; }
      set { _battleId = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"replayMode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ReplayMode replayMode
    {
      get { return _replayMode; }
      set { _replayMode = value; }
    }

    /// <summary>
    /// Marked required, yet it is a reference with no default, so it stays null unless assigned or
    /// decoded; readers should expect tag 3 but check for null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"replayData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public MsgCombatCommandSet replayData
    {
      get { return _replayData; }
      set { _replayData = value; }
    }

    /// <summary>
    /// Optional: omitted while null, and left null when tag 4 is absent from the reply.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"replayInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MatchRecord replayInfo
    {
      get { return _replayInfo; }
      set { _replayInfo = value; }
    }

    /// <summary>
    /// Holds unknown tags so they are kept on re-serialization.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

}
