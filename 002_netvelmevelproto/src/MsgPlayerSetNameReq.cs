/*
 * Request carrying one required name string on tag 1; the getter returns exactly what was stored,
 * null included.
 */
using System;
using ProtoBuf;

namespace net.velmevel.proto {
    [ProtoContract(Name="MsgPlayerSetNameReq")]
    [Serializable]
    public class MsgPlayerSetNameReq : global::ProtoBuf.IExtensible {
        public MsgPlayerSetNameReq() {}

        private string _name;

        [ProtoMember(1, IsRequired = true, Name="name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name {
            get { return _name; }
            set { _name = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Unknown fields met while decoding are kept here and written back on encode.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
