/*
 * Holds one tournament as a protobuf-net message: a required string id, two repeated sub-message
 * lists (participants at field 2 and sits at field 3) and a required int stage at field 4. Both
 * lists are readonly and created with the object, so they are never null and deserialization adds
 * into them.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Tournament")]
  public class Tournament : global::ProtoBuf.IExtensible {
    private string _id;
    private readonly global::System.Collections.Generic.List<TournamentParticipant> _participants = new global::System.Collections.Generic.List<TournamentParticipant>();
    /// <summary>
    /// sits and participants are independent lists. Nothing here ties a TournamentSit's userId to a
    /// matching participant, so callers must keep the two lists consistent.
    /// </summary>
    private readonly global::System.Collections.Generic.List<TournamentSit> _sits = new global::System.Collections.Generic.List<TournamentSit>();
    private int _stage;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id {
      get { return _id; }
      set { _id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, Name=@"participants", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<TournamentParticipant> participants {
      get { return _participants; }
    }

    [global::ProtoBuf.ProtoMember(3, Name=@"sits", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<TournamentSit> sits {
      get { return _sits; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"stage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int stage {
      get { return _stage; }
      set { _stage = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
