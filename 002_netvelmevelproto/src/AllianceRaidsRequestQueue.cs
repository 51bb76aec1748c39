/*
 * Pairs an item id with the user ids queued for it, sent as required field 1 and repeated string
 * field 3.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AllianceRaidsRequestQueue")]
  public class AllianceRaidsRequestQueue : global::ProtoBuf.IExtensible {
    private string _itemId;
    private readonly global::System.Collections.Generic.List<string> _userIds = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"itemId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string itemId {
      get { return _itemId; }
      set { _itemId = value; }
    }

    /// <summary>
    /// The wire number here is 3; a peer must use that same number for the user ids, or this side
    /// keeps them only as unknown data in the extension object.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"userIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> userIds {
      get { return _userIds; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
