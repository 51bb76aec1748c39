/*
 * Defines two request and response pairs keyed by a chapter number, one fetching a chapter's
 * detail and one resetting a chapter. Each request sends the chapter as varint field 1. The detail
 * reply returns a full AllianceRaidsChapter, while the reset reply returns only an
 * AllianceRaidsChapterBrief, both nested as a field 1 sub-message. Every class stores unknown
 * fields in its own extension object, so they survive a read-write round trip.
 */
namespace net.velmevel.proto {

    /// <summary>
    /// @Summary: 获取单章节中胜利的私有数据和仇恨值统计
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public partial class MsgAllianceRaidsChapterDetailReq : global::ProtoBuf.IExtensible {
		
        /// <summary>
        /// Sent as a plain varint even at 0; a negative value such as -1 sign-extends to a 10-byte
        /// varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"chapter", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int chapter { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// @Summary: 获取单章节中胜利的私有数据和仇恨值统计
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public partial class MsgAllianceRaidsChapterDetailRsp : global::ProtoBuf.IExtensible {
		
        /// <summary>
        /// When null the reply carries no field 1; on read, an existing value is passed in to be
        /// merged into, not replaced.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"chapter", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public net.velmevel.proto.AllianceRaidsChapter chapter { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// @Summary: 重置章
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public partial class MsgAllianceRaidsChapterResetReq : global::ProtoBuf.IExtensible {
		
        /// <summary>
        /// Encoded exactly like the detail request's chapter, so the two requests differ on the
        /// wire only by which message type the bytes are read as.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"chapter", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int chapter { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// @Summary: 重置章
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public partial class MsgAllianceRaidsChapterResetRsp : global::ProtoBuf.IExtensible {
		
        /// <summary>
        /// A brief rather than the full chapter type that the detail reply carries.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"chapter", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public net.velmevel.proto.AllianceRaidsChapterBrief chapter { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
