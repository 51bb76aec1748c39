/*
 * Defines the loot-log and loot-claim messages for offline raid chapters. The log request and
 * reply each hold just a chapter number as signed varint field 1, and the request treats values
 * below zero as a cross-chapter query. The claim request names a chapter, an item string and a
 * boolean flag, and its reply returns an AllianceRaidsRequestQueue sub-message. As in the other
 * message classes, unknown fields are kept in a per-instance extension object.
 */
namespace net.velmevel.proto {

    /// <summary>
    /// @Summary: 获取单章/单Item的分配日志
    /// @Params: chapter  小于0变为跨章
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public partial class MsgAllianceRaidsLootDetailReq : global::ProtoBuf.IExtensible {
		
        /// <summary>
        /// A negative value here, e.g. -1, costs 11 bytes on the wire: one tag byte plus a 10-byte
        /// sign-extended varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"chapter", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int chapter { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// @Summary: 获取单章/单Item的分配日志
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public partial class MsgAllianceRaidsLootDetailRsp : global::ProtoBuf.IExtensible {
		
        /// <summary>
        /// Encoded exactly like the request's chapter: tag byte 8 followed by the varint value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"chapter", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int chapter { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// @Summary: 申请分配Item，如果申请成功，之后该数据会在[离线副本信息],[离线副本章节]中变更
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public partial class MsgAllianceRaidsLootRequestReq : global::ProtoBuf.IExtensible {
		
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"chapter", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int chapter { get; set; }
        /// <summary>
        /// Null leaves field 2 out of the message; an empty string still writes tag 18 and a zero
        /// length.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string item { get; set; }
        /// <summary>
        /// False is still written, so the field is always present, e.g. as the bytes 24 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool request { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// @Summary: 申请分配Item，如果申请成功，之后该数据会在[离线副本信息],[离线副本章节]中变更
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public partial class MsgAllianceRaidsLootRequestRsp : global::ProtoBuf.IExtensible {
		
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"queue", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public net.velmevel.proto.AllianceRaidsRequestQueue queue { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
