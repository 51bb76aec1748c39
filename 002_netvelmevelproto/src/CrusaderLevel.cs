/*
 * Bundles a level number, playerLevel and name, all always written, with two repeated lists of
 * MemHero and ProxyDefHero entries under field numbers 4 and 5. The lists are created with the
 * object and exposed without setters, so readers fill them by appending and callers add to them in
 * place. Neither list is ever null.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CrusaderLevel")]
  public class CrusaderLevel : global::ProtoBuf.IExtensible {
    private int _level;
    private int _playerLevel;
    private string _name;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int level {
      get { return _level; }
      set { _level = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"playerLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int playerLevel {
      get { return _playerLevel; }
      set { _playerLevel = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name {
      get { return _name; }
      set { _name = value; }
    }
    /// <summary>
    /// Order within each list is kept on the wire, since each element is written as its own field 4
    /// or 5 entry in list order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MemHero> _levelHeros = new global::System.Collections.Generic.List<MemHero>();
    [global::ProtoBuf.ProtoMember(4, Name=@"levelHeros", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MemHero> levelHeros {
      get { return _levelHeros; }
    }
  
    private readonly global::System.Collections.Generic.List<ProxyDefHero> _levelDefHeros = new global::System.Collections.Generic.List<ProxyDefHero>();
    [global::ProtoBuf.ProtoMember(5, Name=@"levelDefHeros", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ProxyDefHero> levelDefHeros {
      get { return _levelDefHeros; }
    }
  
    /// <summary>
    /// Keeps unknown wire fields so a later write still includes them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
