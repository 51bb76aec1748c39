/*
 * Two chat message kinds: Normal as 0 and Replay as 1.
 */
using UnityEngine;

public enum ChatMessageType
{
    Normal = 0,
    Replay = 1,
}
