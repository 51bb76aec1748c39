/*
 * Defines a protobuf-net message made of a repeated list of ProxyDefHero messages, tag 1, and an
 * optional ShootingTower, tag 2.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DefenderInfo")]
  public class DefenderInfo : global::ProtoBuf.IExtensible {
    /// <summary>
    /// An empty list together with a null tower encodes as zero bytes.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ProxyDefHero> _heros = new global::System.Collections.Generic.List<ProxyDefHero>();
    /// <summary>
    /// Left null unless set or decoded; DefaultValue(null) keeps tag 2 out of the output while it
    /// is null.
    /// </summary>
    private ShootingTower _tower = null;
    [global::ProtoBuf.ProtoMember(1, Name=@"heros", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ProxyDefHero> heros {
      get { return _heros; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"tower", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ShootingTower tower {
      get { return _tower; }
      set { _tower = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
