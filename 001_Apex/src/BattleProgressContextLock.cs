/*
 * Static flag that expires by itself 3 seconds after it is set.
 */
using UnityEngine;

public class BattleProgressContextLock
{
    private static bool _isLocked       = false;
    private static float                lockTime = -1.0f;

    public static bool IsLocked
    { 
        get
        {
            // If the flag is locked at 10.0, it reads true at 12.9 and false from 13.0 on.
            // SetLock(false) clears it at once.
            if (lockTime < 0.0f || Mathf.Abs(lockTime - Time.time) >= 3.0f)
            {
                _isLocked       = false;
            }

            return _isLocked;
        }
    }

    public static void SetLock(bool lockVar)
    {
        if (lockVar)
        {
            lockTime = Time.time;
        }

        _isLocked = lockVar;
    }
}
