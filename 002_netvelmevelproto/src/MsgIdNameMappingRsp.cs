/*
 * Response holding IdNameMapping entries as repeated protobuf field 1, decoded in wire order into
 * a list that exists from construction and so is never null.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace net.velmevel.proto {
    [ProtoContract(Name="MsgIdNameMappingRsp")]
    [Serializable]
    public class MsgIdNameMappingRsp : global::ProtoBuf.IExtensible {
        public MsgIdNameMappingRsp() {}

        private readonly List<IdNameMapping> _idnames = new List<IdNameMapping>();
        [ProtoMember(1, Name="idnames", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<IdNameMapping> idnames {
            get { return _idnames; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Returns the store for fields this class doesn't declare, creating it only when
        /// createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
