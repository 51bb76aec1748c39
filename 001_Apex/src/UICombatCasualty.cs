/*
 * Data holder carrying a single hero icon string for a combat casualty.
 */
using UnityEngine;

public class UICombatCasualty
{
    public string heroIcon;
}
