/*
 * Three-component float vector as a protobuf-net contract: x, y and z in fields 1 to 3, all
 * required and all fixed-size.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgVector3")]
  public class MsgVector3 : global::ProtoBuf.IExtensible {
    private float _x;
    private float _y;
    private float _z;
    /// <summary>
    /// FixedSize sends each float as four raw bytes after a one-byte tag, so the three fields take
    /// 5 + 5 + 5 = 15 bytes whatever the values, including 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float x {
      get { return _x; }
      set { _x = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float y {
      get { return _y; }
      set { _y = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float z {
      get { return _z; }
      set { _z = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
