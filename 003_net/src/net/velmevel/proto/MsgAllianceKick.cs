/*
 * Defines the request and response for removing a member, each holding only a user id that travels
 * as protobuf field 1. Unknown fields read from the wire are parked in a per-instance extension
 * object and written back after the known fields.
 */
namespace net.velmevel.proto {

    /// <summary>
    /// @Summary: 强制剔除指定成员
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public partial class MsgAllianceKickReq : global::ProtoBuf.IExtensible {
		
        /// <summary>
        /// Left null unless set; the serializer then leaves field 1 out entirely rather than
        /// sending an empty string.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userId { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// @Summary: 强制剔除指定成员
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public partial class MsgAllianceKickRsp : global::ProtoBuf.IExtensible {
		
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userId { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
