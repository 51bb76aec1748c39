/*
 * Request with two required fields, a count as a varint under tag 1 and a campaign string under
 * tag 2. Both are written even at zero or default, and there are no optional members.
 */
namespace net.velmevel.proto
{ 
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgCampaignRaidReq")]
  public class MsgCampaignRaidReq : global::ProtoBuf.IExtensible
  {
    private int _raidCount;
    private string _raidCampaign;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"raidCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int raidCount
    {
      get { return _raidCount; }
      set { _raidCount = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"raidCampaign", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string raidCampaign
    {
      get { return _raidCampaign; }
      set { _raidCampaign = value; }
    }

    /// <summary>
    /// Keeps unknown fields from a newer peer so that re-serializing this request does not drop
    /// them.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
