/*
 * Notification carrying a batch of PushEvent messages as repeated field 1; an empty batch encodes
 * as no field at all and decodes to an empty list.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace net.velmevel.proto {
    [ProtoContract(Name="MsgPlayerPushEventNty")]
    [Serializable]
    public class MsgPlayerPushEventNty : global::ProtoBuf.IExtensible {
        public MsgPlayerPushEventNty() {}

        /// <summary>
        /// Decoding appends to this list, so merging into an existing instance adds to the events
        /// already held.
        /// </summary>
        private readonly List<PushEvent> _pushEvents = new List<PushEvent>();
        [ProtoMember(1, Name="pushEvents", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<PushEvent> pushEvents {
            get { return _pushEvents; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
