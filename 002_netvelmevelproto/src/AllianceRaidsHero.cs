/*
 * Reports one hero's outcome within a raid record: a required string id, a casualty count and a
 * defeat flag. It is the element type of AllianceRaidsRecord.heroes.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AllianceRaidsHero")]
  public class AllianceRaidsHero : global::ProtoBuf.IExtensible {
    private string _id;
    private int _casualty;
    /// <summary>
    /// Required bool, so false is written as a varint 0 rather than left out.
    /// </summary>
    private bool _defeat;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id {
      get { return _id; }
      set { _id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"casualty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int casualty {
      get { return _casualty; }
      set { _casualty = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"defeat", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool defeat {
      get { return _defeat; }
      set { _defeat = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
