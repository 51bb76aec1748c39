/*
 * Response with two repeated MatchRecord lists, attack history under tag 1 and defend history
 * under tag 2, and no scalar fields.
 */
namespace net.velmevel.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgCombatBattleListRsp")]
  public class MsgCombatBattleListRsp : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Both lists are created up front and exposed without setters, so protobuf-net appends decoded
    /// items into the existing instances. Callers never see null, and an empty list writes nothing
    /// to the wire.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MatchRecord> _attackHistory = new global::System.Collections.Generic.List<MatchRecord>();
    private readonly global::System.Collections.Generic.List<MatchRecord> _defendHistory = new global::System.Collections.Generic.List<MatchRecord>();
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, Name=@"attackHistory", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MatchRecord> attackHistory
    {
      get { return _attackHistory; }
    }

    [global::ProtoBuf.ProtoMember(2, Name=@"defendHistory", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MatchRecord> defendHistory
    {
      get { return _defendHistory; }
    }

    /// <summary>
    /// Unknown tags from the peer are kept here and written back out on re-serialization.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

}
