/*
 * Response carrying a name as a required string on tag 1, laid out the same as
 * MsgPlayerSetNameReq, so the bytes of one decode as the other.
 */
using System;
using ProtoBuf;

namespace net.velmevel.proto {
    [ProtoContract(Name="MsgPlayerSetNameRsp")]
    [Serializable]
    public class MsgPlayerSetNameRsp : global::ProtoBuf.IExtensible {
        public MsgPlayerSetNameRsp() {}

        private string _name;

        /// <summary>
        /// IsRequired writes the field even when it holds an empty string.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name="name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name {
            get { return _name; }
            set { _name = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
