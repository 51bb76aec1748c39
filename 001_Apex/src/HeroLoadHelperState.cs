/*
 * Invalid is 0, so an unset field reads as Invalid rather than Unloaded.
 */
using net.velmevel.proto;
using UnityEngine;

public enum HeroLoadHelperState
{
    Invalid = 0,
    Unloaded = 1,
    Loading = 2,
    Loaded = 3,
}
