/*
 * Protobuf-net response giving a required power integer in tag 1 and a repeated list of HeroInfo
 * messages in tag 2.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgPvpRobotRsp")]
  public class MsgPvpRobotRsp : global::ProtoBuf.IExtensible {
    private int _power;
    /// <summary>
    /// Created with the message and only added to; a response with no heroes decodes to an empty
    /// list, never null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<HeroInfo> _heroes = new global::System.Collections.Generic.List<HeroInfo>();
    /// <summary>
    /// Required, so a power of 0 is still sent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"power", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int power {
      get { return _power; }
      set { _power = value; }
    }

    [global::ProtoBuf.ProtoMember(2, Name=@"heroes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<HeroInfo> heroes {
      get { return _heroes; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
