/*
 * Five chat window kinds; None is the last value, 4, not the zero default.
 */
using UnityEngine;

public enum ChatWindowType
{
    World = 0,
    Sessions = 1,
    Alliance = 2,
    Session = 3,
    None = 4,
}
