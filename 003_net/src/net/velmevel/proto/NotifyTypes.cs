/*
 * The entity type and state type that the game's state notification (NotifyHandler.MessageNotifyState)
 * carries. No message of 002/003 holds them and the game names no member of either, so both stand
 * here without members.
 */
namespace net.velmevel.proto {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EntityType")]
    public enum EntityType
    {
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StateType")]
    public enum StateType
    {
    }
}
