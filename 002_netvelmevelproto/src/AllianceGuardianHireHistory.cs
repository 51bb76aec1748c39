/*
 * Groups one user's guardian hire records under a single user id: field 1 is the required id, and
 * field 2 repeats an AllianceGuardianHireRecord sub-message for each list entry, in list order.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AllianceGuardianHireHistory")]
  public class AllianceGuardianHireHistory : global::ProtoBuf.IExtensible {
    private string _userId;
    /// <summary>
    /// Never null and get-only, so callers add or remove records in place; an empty list puts
    /// nothing on the wire for field 2.
    /// </summary>
    private readonly global::System.Collections.Generic.List<AllianceGuardianHireRecord> _records = new global::System.Collections.Generic.List<AllianceGuardianHireRecord>();
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string userId {
      get { return _userId; }
      set { _userId = value; }
    }

    [global::ProtoBuf.ProtoMember(2, Name=@"records", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AllianceGuardianHireRecord> records {
      get { return _records; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
