/*
 * Splits guardians into two repeated lists of AllianceGuardianInfo, field 1 for own and field 2
 * for other, with no scalar fields. Both lists exist from construction, so readers can iterate
 * them without null checks, and an empty list sends nothing.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AllianceGuardiansDetail")]
  public class AllianceGuardiansDetail : global::ProtoBuf.IExtensible {
    private readonly global::System.Collections.Generic.List<AllianceGuardianInfo> _ownGuardians = new global::System.Collections.Generic.List<AllianceGuardianInfo>();
    /// <summary>
    /// Filled by deserialization in wire order, so the list keeps the order in which the sender
    /// wrote entries for field 2.
    /// </summary>
    private readonly global::System.Collections.Generic.List<AllianceGuardianInfo> _otherGuardians = new global::System.Collections.Generic.List<AllianceGuardianInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"ownGuardians", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AllianceGuardianInfo> ownGuardians {
      get { return _ownGuardians; }
    }

    [global::ProtoBuf.ProtoMember(2, Name=@"otherGuardians", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AllianceGuardianInfo> otherGuardians {
      get { return _otherGuardians; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
