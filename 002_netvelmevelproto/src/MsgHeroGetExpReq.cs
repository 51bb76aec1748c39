/*
 * Request naming a hero and an experience amount, with an optional levelUp value and a repeated
 * list of HeroExpSource entries.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgHeroGetExpReq")]
  public class MsgHeroGetExpReq : global::ProtoBuf.IExtensible {
    private string _hero;
    private int _exp;
    /// <summary>
    /// levelUp is nullable so it can be absent. The getter then returns 0, the same as an explicit
    /// 0, and only levelUpSpecified tells them apart.
    /// </summary>
    private int? _levelUp;
    /// <summary>
    /// Sources is read-only and filled in place during deserialize. An empty list sends no tag 4 at
    /// all.
    /// </summary>
    private readonly global::System.Collections.Generic.List<HeroExpSource> _sources = new global::System.Collections.Generic.List<HeroExpSource>();
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"hero", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string hero {
      get { return _hero; }
      set { _hero = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int exp {
      get { return _exp; }
      set { _exp = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"levelUp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int levelUp {
      get { return _levelUp ?? default(int); }
      set { _levelUp = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool levelUpSpecified {
      get { return _levelUp != null; }
      // Setting true on an absent field stores 0, so tag 3 is then written with value 0. Setting
      // false clears it back to absent.
      set { if (value == (_levelUp == null)) _levelUp = value ? levelUp : (int?)null; }
    }
    private bool ShouldSerializelevelUp() { return levelUpSpecified; }
    private void ResetlevelUp() { levelUpSpecified = false; }

    [global::ProtoBuf.ProtoMember(4, Name=@"sources", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<HeroExpSource> sources {
      get { return _sources; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
