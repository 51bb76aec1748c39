/*
 * Carries a list of user id strings as repeated protobuf field 1, and keeps any fields the class
 * doesn't declare in an extension object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace net.velmevel.proto {
    [ProtoContract(Name="MsgIdNameMappingReq")]
    [Serializable]
    public class MsgIdNameMappingReq : global::ProtoBuf.IExtensible {
        public MsgIdNameMappingReq() {}

        /// <summary>
        /// The serializer fills this read-only list by appending, so an absent field leaves it
        /// empty, not null.
        /// </summary>
        private readonly List<string> _userIds = new List<string>();
        [ProtoMember(1, Name="userIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<string> userIds {
            get { return _userIds; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
