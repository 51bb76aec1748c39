/*
 * Three auto-apply schedule choices, OnStart, OnAwake and Never, valued 0 to 2.
 */
using UnityEngine;

public enum AutoApplySchedule
{
    OnStart = 0,
    OnAwake = 1,
    Never = 2,
}
