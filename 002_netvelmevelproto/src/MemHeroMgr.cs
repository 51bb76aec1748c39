/*
 * Bundles the hero roster (tag 1, MemHero entries) with the saved battle teams (tag 2,
 * MemBattleTeam entries).
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MemHeroMgr")]
  public class MemHeroMgr : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Both lists are created once and never replaced, so a reference taken to heroList sees every
    /// hero added during deserialize. No index is kept, so finding a hero by id means scanning the
    /// list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MemHero> _heroList = new global::System.Collections.Generic.List<MemHero>();
    private readonly global::System.Collections.Generic.List<MemBattleTeam> _teamList = new global::System.Collections.Generic.List<MemBattleTeam>();
    [global::ProtoBuf.ProtoMember(1, Name=@"heroList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MemHero> heroList {
      get { return _heroList; }
    }

    [global::ProtoBuf.ProtoMember(2, Name=@"teamList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MemBattleTeam> teamList {
      get { return _teamList; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
