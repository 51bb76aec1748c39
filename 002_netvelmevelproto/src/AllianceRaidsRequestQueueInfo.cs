/*
 * Expands a request queue into full requester entries: the required item id plus one
 * AllianceRaidsContribution per requester, carrying names and levels where
 * AllianceRaidsRequestQueue carries only user ids.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AllianceRaidsRequestQueueInfo")]
  public class AllianceRaidsRequestQueueInfo : global::ProtoBuf.IExtensible {
    private string _itemId;
    /// <summary>
    /// Get-only and created up front, so requesters is never null; list order is the order in which
    /// entries were read or added.
    /// </summary>
    private readonly global::System.Collections.Generic.List<AllianceRaidsContribution> _requesters = new global::System.Collections.Generic.List<AllianceRaidsContribution>();
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"itemId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string itemId {
      get { return _itemId; }
      set { _itemId = value; }
    }

    [global::ProtoBuf.ProtoMember(2, Name=@"requesters", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AllianceRaidsContribution> requesters {
      get { return _requesters; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
