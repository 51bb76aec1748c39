/*
 * Enumerates three alliance main view kinds with explicit values zero to two.
 */
using UnityEngine;

public enum AllianceMainViewType
{
    Main = 0,
    Guardians = 1,
    Raids = 2,
}
