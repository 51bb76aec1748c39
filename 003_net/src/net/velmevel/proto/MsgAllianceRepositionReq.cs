/*
 * Defines the request to change a member's alliance rank: a user id string as field 1 and a
 * promote flag as varint field 2, plus unknown fields kept from a read.
 */
namespace net.velmevel.proto {

    /// <summary>
    /// @Summary: 修改联盟职位
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public partial class MsgAllianceRepositionReq : global::ProtoBuf.IExtensible {
		
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userId { get; set; }
        /// <summary>
        /// False is written as well, so the receiver always sees field 2.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"promote", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool promote { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
