/*
 * Request naming the GameMode to switch to, with an optional battle id whose presence is tracked
 * apart from its value, so a battle id of 0 can still be sent.
 */
using System;
using ProtoBuf;

namespace net.velmevel.proto {
    [ProtoContract(Name="MsgPlayerChangeGameModeReq")]
    [Serializable]
    public class MsgPlayerChangeGameModeReq : global::ProtoBuf.IExtensible {
        public MsgPlayerChangeGameModeReq() {}

        private GameMode _mode;

        /// <summary>
        /// IsRequired writes mode even when it holds the enum's zero value, encoded as a plain
        /// varint.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name="mode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GameMode mode {
            get { return _mode; }
            set { _mode = value; }
        }

        private long? _battleId;

        [ProtoMember(2, IsRequired = false, Name="battleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long battleId {
            get { return _battleId ?? default(long); }
            set { _battleId = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool battleIdSpecified {
            get { return _battleId != null; }
            set {
                // Acts only on a change of state: true on an absent id stores 0 from the getter,
                // and false clears it to null; a present id of 42 set to true stays 42.
                if (value == (_battleId == null))
                    _battleId = value ? this.battleId : (long?)null;
            }
        }

        private bool ShouldSerializebattleId() {
            return battleIdSpecified;
        }

        private void ResetbattleId() {
            battleIdSpecified = false;
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
