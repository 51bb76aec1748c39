/*
 * Serializable set of transforms that can be edited in the Unity inspector.
 */
using System;
using UnityEngine;


[Serializable]
public class PVPMatchPosSet
{
    public Transform[] posList;
}
