/*
 * Request message with three required fields: an integer chapter at field number 1, an item string
 * at field number 2 and a bool request at field number 3. Being required, the flag is written even
 * when false, so the receiver always gets an explicit value.
 */
namespace net.velmevel.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgAllianceRaidsLootRequestReq")]
  public class MsgAllianceRaidsLootRequestReq : global::ProtoBuf.IExtensible
  {
    private int _chapter;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"chapter", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int chapter
    {
      get { return _chapter; }
      set { _chapter = value; }
    }
    private string _item;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string item
    {
      get { return _item; }
      set { _item = value; }
    }
    /// <summary>
    /// The bool is encoded as a varint of 0 or 1.
    /// </summary>
    private bool _request;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"request", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool request
    {
      get { return _request; }
      set { _request = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
