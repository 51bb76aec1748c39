/*
 * Places one user at a seat position as a protobuf-net message: a required string userId at field
 * 1 and a required int pos at field 2 as a TwosComplement varint. Unknown wire fields are kept in
 * extensionObject through IExtensible, so re-serializing loses none of them.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TournamentSit")]
  public class TournamentSit : global::ProtoBuf.IExtensible {
    private string _userId;
    private int _pos;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string userId {
      get { return _userId; }
      set { _userId = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pos {
      get { return _pos; }
      set { _pos = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
