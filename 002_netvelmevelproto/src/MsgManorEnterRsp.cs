/*
 * Protobuf-net response with two repeated fields: BuildingInfo entries in tag 1 and Store entries
 * under timeMerchant in tag 2. Both lists exist from construction and are only filled, never
 * replaced.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgManorEnterRsp")]
  public class MsgManorEnterRsp : global::ProtoBuf.IExtensible {
    private readonly global::System.Collections.Generic.List<BuildingInfo> _buildings = new global::System.Collections.Generic.List<BuildingInfo>();
    /// <summary>
    /// Each Store becomes its own tag 2 record on the wire; an empty list writes nothing, and
    /// decoding such a message gives an empty list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Store> _timeMerchant = new global::System.Collections.Generic.List<Store>();
    [global::ProtoBuf.ProtoMember(1, Name=@"buildings", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BuildingInfo> buildings {
      get { return _buildings; }
    }

    [global::ProtoBuf.ProtoMember(2, Name=@"timeMerchant", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Store> timeMerchant {
      get { return _timeMerchant; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
