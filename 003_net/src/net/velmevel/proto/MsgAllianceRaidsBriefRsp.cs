/*
 * Holds the overview reply for offline raids: an alliance point total as varint field 1 and a
 * repeated list of chapter briefs as field 2, with unrecognised fields kept for re-serialization.
 */
namespace net.velmevel.proto {

    /// <summary>
    /// @Summary: 离线副本进度相关的概览
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public partial class MsgAllianceRaidsBriefRsp : global::ProtoBuf.IExtensible {
		
        /// <summary>
        /// Written even when 0, so the reply always contains field 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"alliancePoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int alliancePoint { get; set; }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"chapters", DataFormat = global::ProtoBuf.DataFormat.Default)]
      	public System.Collections.Generic.List<net.velmevel.proto.AllianceRaidsChapterBrief> chapters { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
