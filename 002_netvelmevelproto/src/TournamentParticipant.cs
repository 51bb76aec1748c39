/*
 * Records one player's standing in a tournament as a protobuf-net message: a required userId,
 * defeat, score, totalDamage and endAttack, plus an optional playerName. The optional field uses a
 * nullable backing string. playerNameSpecified, ShouldSerializeplayerName and ResetplayerName all
 * key on whether that string is null, which decides whether field 6 is written.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TournamentParticipant")]
  public class TournamentParticipant : global::ProtoBuf.IExtensible {
    private string _userId;
    private bool _defeat;
    private int _score;
    private int _totalDamage;
    private bool _endAttack;
    private string _playerName;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string userId {
      get { return _userId; }
      set { _userId = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"defeat", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool defeat {
      get { return _defeat; }
      set { _defeat = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int score {
      get { return _score; }
      set { _score = value; }
    }

    /// <summary>
    /// totalDamage is an int, so a total above 2,147,483,647 cannot be carried in this field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"totalDamage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int totalDamage {
      get { return _totalDamage; }
      set { _totalDamage = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"endAttack", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool endAttack {
      get { return _endAttack; }
      set { _endAttack = value; }
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"playerName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string playerName {
      // Returns "" when unset, so an absent name and an empty one look the same here; use
      // playerNameSpecified to tell them apart.
      get { return _playerName ?? ""; }
      set { _playerName = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool playerNameSpecified {
      get { return _playerName != null; }
      // Acts only on a change. Setting true on a null name stores the getter's "", and setting
      // false clears any name. Assigning playerName = null clears it the same way.
      set { if (value == (_playerName == null)) _playerName = value ? playerName : null; }
    }
    private bool ShouldSerializeplayerName() { return playerNameSpecified; }
    private void ResetplayerName() { playerNameSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
