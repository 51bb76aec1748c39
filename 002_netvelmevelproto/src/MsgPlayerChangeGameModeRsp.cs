/*
 * Response with two production times as required int fields on tags 2 and 3, written even when
 * they are 0.
 */
using System;
using ProtoBuf;

namespace net.velmevel.proto {
    [ProtoContract(Name="MsgPlayerChangeGameModeRsp")]
    [Serializable]
    public class MsgPlayerChangeGameModeRsp : global::ProtoBuf.IExtensible {
        public MsgPlayerChangeGameModeRsp() {}

        private int _pvpTicketProductTime;

        /// <summary>
        /// IsRequired forces the value out even at 0, and TwosComplement encodes it as a varint, so
        /// a negative value takes ten bytes.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name="pvpTicketProductTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int pvpTicketProductTime {
            get { return _pvpTicketProductTime; }
            set { _pvpTicketProductTime = value; }
        }

        private int _foodProductTime;

        [ProtoMember(3, IsRequired = true, Name="foodProductTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int foodProductTime {
            get { return _foodProductTime; }
            set { _foodProductTime = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Keeps fields not declared here, so they survive a decode followed by a re-encode.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
