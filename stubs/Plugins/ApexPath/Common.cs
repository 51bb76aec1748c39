// Stand-in for the Apex Path asset (Apex Game Tools), Apex.Common and Apex.Services: the attribute mask a
// unit's path attributes are passed as, the attributes that mark an attributes enum and name its values,
// and the message contracts the game's notification structs implement.
using System;

namespace Apex.Common
{
    // A set of attribute bits; a cell may require some of them of the units that enter it.
    public struct AttributeMask
    {
        public static readonly AttributeMask None = new AttributeMask();

        readonly int m_Value;

        AttributeMask(int value) { m_Value = value; }

        public static explicit operator AttributeMask(int value) { return new AttributeMask(value); }

        public static implicit operator int(AttributeMask mask) { return mask.m_Value; }

        public static AttributeMask operator |(AttributeMask a, AttributeMask b) { return new AttributeMask(a.m_Value | b.m_Value); }

        public static AttributeMask operator &(AttributeMask a, AttributeMask b) { return new AttributeMask(a.m_Value & b.m_Value); }

        public override string ToString() { return m_Value.ToString(); }
    }

    [AttributeUsage(AttributeTargets.Enum)]
    public class EntityAttributesEnumAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class DescriptionAttribute : Attribute
    {
        public DescriptionAttribute(string description) { Description = description; }

        public string Description { get; private set; }
    }
}

namespace Apex.Services
{
    public interface IMessage
    {
    }

    public interface IMessageBus
    {
    }
}
