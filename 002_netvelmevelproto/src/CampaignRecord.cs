/*
 * Defines a protobuf-net message that mixes required scalars, two repeated lists of long values
 * and one optional counter. The lists are created once, exposed without setters and filled in
 * place. resetCount follows the nullable-with-Specified pattern, so its absence can be detected
 * even though its getter returns 0.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CampaignRecord")]
  public class CampaignRecord : global::ProtoBuf.IExtensible {
    private string _name;
    private int _score;
    /// <summary>
    /// Readonly and never null; protobuf-net adds decoded items to it, so decoding into an instance
    /// that already has entries appends to them rather than replacing them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<long> _lootRecord = new global::System.Collections.Generic.List<long>();
    private int _playCount;
    private readonly global::System.Collections.Generic.List<long> _raidLootRecord = new global::System.Collections.Generic.List<long>();
    private int? _resetCount;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name {
      get { return _name; }
      set { _name = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int score {
      get { return _score; }
      set { _score = value; }
    }

    /// <summary>
    /// No IsRequired: an empty list writes nothing for tag 3. The member is not packed, so each
    /// element gets its own tag and varint, and a negative element costs ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"lootRecord", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<long> lootRecord {
      get { return _lootRecord; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"playCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int playCount {
      get { return _playCount; }
      set { _playCount = value; }
    }

    [global::ProtoBuf.ProtoMember(5, Name=@"raidLootRecord", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<long> raidLootRecord {
      get { return _raidLootRecord; }
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"resetCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int resetCount {
      get { return _resetCount ?? default(int); }
      set { _resetCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool resetCountSpecified {
      get { return _resetCount != null; }
      // Setting true while unset stores 0 as a present value; setting false drops it, so
      // ShouldSerializeresetCount keeps tag 6 from being written.
      set { if (value == (_resetCount == null)) _resetCount = value ? resetCount : (int?)null; }
    }
    private bool ShouldSerializeresetCount() { return resetCountSpecified; }
    private void ResetresetCount() { resetCountSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
