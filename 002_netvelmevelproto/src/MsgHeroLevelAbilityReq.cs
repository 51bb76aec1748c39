/*
 * Request naming a hero string, an int slot and an int level, all required under tags 1 to 3.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgHeroLevelAbilityReq")]
  public class MsgHeroLevelAbilityReq : global::ProtoBuf.IExtensible {
    private string _hero;
    private int _slot;
    private int _level;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"hero", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string hero {
      get { return _hero; }
      set { _hero = value; }
    }

    /// <summary>
    /// Slot and level are written as plain varints. Each costs one byte when in 0 to 127 and ten
    /// bytes when negative, and each is sent even when it is 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"slot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int slot {
      get { return _slot; }
      set { _slot = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int level {
      get { return _level; }
      set { _level = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
