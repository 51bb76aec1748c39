/*
 * Carries the alliance list reply: a repeated field 1 whose elements are each written as their own
 * length-prefixed AllianceBrief sub-message, plus any unknown fields kept from a read.
 */
namespace net.velmevel.proto {

    [global::ProtoBuf.ProtoContract()]
    public partial class MsgAllianceListRsp : global::ProtoBuf.IExtensible {
		
        /// <summary>
        /// Starts null; a null or empty list puts no bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"alliances", DataFormat = global::ProtoBuf.DataFormat.Default)]
      	public System.Collections.Generic.List<net.velmevel.proto.AllianceBrief> alliances { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
