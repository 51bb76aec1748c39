/*
 * Flags enum of path attributes; Team_A is bit 1, None is 0.
 */
using System;
using Apex.Common;

[EntityAttributesEnum]
[Flags]
public enum PathAttributes
{
    None = 0x0,
    [Description("Team_A")]
    Team_A = 0x1
}
