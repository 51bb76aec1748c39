/*
 * Declares the immutable message structs, each an IMessage, that carry server notifications: an
 * entity's state change, a stone buff update, a unit rune update and a defender's shouted end
 * time. Every field is readonly and is set once in the struct's constructor, so a receiver holds a
 * value copy that cannot be changed after the message is built. NotifyHandler is a MonoBehaviour
 * with no fields or methods of its own and only groups these structs.
 */
using UnityEngine;
using net.velmevel.proto;
using Apex.Services;

public class NotifyHandler : MonoBehaviour
{
    #region Messages

    /// <summary>
    /// Pairs an entity id with its protobuf EntityType and the StateType it entered.
    /// </summary>
    public struct MessageNotifyState : IMessage
    {
        public readonly uint id;
        public readonly net.velmevel.proto.EntityType entityType;
        public readonly net.velmevel.proto.StateType state;

        public MessageNotifyState(uint id, net.velmevel.proto.EntityType entityType, net.velmevel.proto.StateType state)
        {
            this.id = id;
            this.entityType = entityType;
            this.state = state;
        }
    };

    /// <summary>
    /// Both unitType and buffType use UnitType, so the buff is named by a unit type value and
    /// buffLevel gives its level.
    /// </summary>
    public struct MessageNotifyStoneBuffUpdated : IMessage
    {
        public readonly uint id;
        public readonly UnitType unitType;
        public readonly UnitType buffType;
        public readonly uint buffLevel;

        public MessageNotifyStoneBuffUpdated(uint id, UnitType unitType, UnitType buffType, uint buffLevel)
        {
            this.id = id;
            this.unitType = unitType;
            this.buffType = buffType;
            this.buffLevel = buffLevel;
        }
    }

    public struct MessageNotifyUnitRuneUpdated : IMessage
    {
        public readonly uint id;
        public readonly UnitType unitType;
        public readonly UnitType runeType;
        public readonly uint runeStar;

        /// <summary>
        /// The third argument is stored as runeType and the fourth as runeStar, whatever the
        /// parameter names say.
        /// </summary>
        public MessageNotifyUnitRuneUpdated(uint id, UnitType unitType, UnitType buffType, uint buffLevel)
        {
            this.id = id;
            this.unitType = unitType;
            this.runeType = buffType;
            this.runeStar = buffLevel;
        }
    }

    /// <summary>
    /// Carries the defender's cid and a long end time, both fixed at construction.
    /// </summary>
    public struct MessageShoutedEndTime : IMessage
    {
        public readonly uint defenderCid;
        public readonly long shoutedEndTime;

        public MessageShoutedEndTime(uint defCid, long endTime)
        {
            this.defenderCid = defCid;
            this.shoutedEndTime = endTime;
        }
    };

    #endregion
}
