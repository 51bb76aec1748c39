/*
 * Response with one repeated list of opponent entries under tag 1 and nothing else.
 */
namespace net.velmevel.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgCombatOpponentListRsp")]
  public class MsgCombatOpponentListRsp : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Created once and exposed without a setter, so decoded entries are appended into it; an empty
    /// reply leaves it empty rather than null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CombatOpponentInfo> _opponents = new global::System.Collections.Generic.List<CombatOpponentInfo>();
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, Name=@"opponents", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CombatOpponentInfo> opponents
    {
      get { return _opponents; }
    }

    /// <summary>
    /// Unknown tags survive here across decode and re-encode.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

}
