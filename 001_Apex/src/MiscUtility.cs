using System;
using UnityEngine;

/// <summary>
/// Small device helpers.
/// </summary>
public class MiscUtility
{
    private const string k_udidKey = "UDID";

    /// <summary>
    /// This device's id, which keys settings kept per device: made once and kept in the player
    /// preferences.
    /// </summary>
    public static string UDID
    {
        get
        {
            string udid = PlayerPrefs.GetString(k_udidKey, string.Empty);
            if (string.IsNullOrEmpty(udid))
            {
                udid = Guid.NewGuid().ToString("N");
                PlayerPrefs.SetString(k_udidKey, udid);
                PlayerPrefs.Save();
            }
            return udid;
        }
    }
}
