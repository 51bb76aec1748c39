/*
 * Describes a guardian with all three fields optional: a nested HeroInfo message, plus a time and
 * an earned total that track whether they were set. The numbers live in nullable backing fields
 * that the getters show as zero when null, while the Specified properties and the ShouldSerialize
 * and Reset methods expose and clear that null, so protobuf-net writes a field only when it was
 * given a value.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AllianceGuardianInfo")]
  public class AllianceGuardianInfo : global::ProtoBuf.IExtensible {
    private HeroInfo _hero = null;
    /// <summary>
    /// Null means not set; assigning time = 0 still makes it non-null, so a 0 gets written.
    /// </summary>
    private long? _time;
    private int? _totalEarned;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"hero", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public HeroInfo hero {
      get { return _hero; }
      set { _hero = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long time {
      get { return _time ?? default(long); }
      set { _time = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool timeSpecified {
      get { return _time != null; }
      // Acts only when asked for the opposite of the current state: turning it on while null
      // stores the getter's default of 0, turning it off drops the value, and repeating the
      // current state changes nothing.
      set { if (value == (_time == null)) _time = value ? time : (long?)null; }
    }
    private bool ShouldSerializetime() { return timeSpecified; }
    private void Resettime() { timeSpecified = false; }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"totalEarned", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int totalEarned {
      get { return _totalEarned ?? default(int); }
      set { _totalEarned = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool totalEarnedSpecified {
      get { return _totalEarned != null; }
      set { if (value == (_totalEarned == null)) _totalEarned = value ? totalEarned : (int?)null; }
    }
    private bool ShouldSerializetotalEarned() { return totalEarnedSpecified; }
    private void ResettotalEarned() { totalEarnedSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
