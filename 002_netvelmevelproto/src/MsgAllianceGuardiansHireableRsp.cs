/*
 * Response message whose only payload is a repeated list of AllianceGuardianInfo sub-messages at
 * field number 1, serialized by protobuf-net.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgAllianceGuardiansHireableRsp")]
  public class MsgAllianceGuardiansHireableRsp : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// The list is created once and exposed without a setter, so deserialization appends into this
    /// instance and callers fill it with Add; an empty list writes nothing, and the reader then
    /// sees an empty list rather than null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<AllianceGuardianInfo> _guardians = new global::System.Collections.Generic.List<AllianceGuardianInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"guardians", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AllianceGuardianInfo> guardians {
      get { return _guardians; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

}
