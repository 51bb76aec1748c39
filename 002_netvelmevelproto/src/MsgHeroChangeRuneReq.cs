/*
 * Request naming a rune id (int), a RuneSlot location and a hero string, all required under tags 1
 * to 3.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgHeroChangeRuneReq")]
  public class MsgHeroChangeRuneReq : global::ProtoBuf.IExtensible {
    private int _id;
    private RuneSlot _location;
    private string _hero;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// All three members are required, so each is written on every serialize, even at its default.
    /// A zero id or the enum's zero slot is still sent rather than left out.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"location", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public RuneSlot location {
      get { return _location; }
      set { _location = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"hero", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string hero {
      get { return _hero; }
      set { _hero = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
