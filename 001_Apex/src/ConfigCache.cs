/*
 * Typed read-only lookups over a key-to-entry map, plus a one-shot MonoBehaviour that hands its
 * serialized entries to GameCore.CachedConfig in Awake and then destroys its own GameObject.
 */
using System.Collections.Generic;
using UnityEngine;
using net.velmevel.proto;

public class ConfigCache
{
    public delegate void                                ConfigUpdatedDelegate(ConfigCache config);
    public event ConfigUpdatedDelegate OnUpdated;

    private Dictionary<string, ConfigEntry>             configs = new Dictionary<string,ConfigEntry>();

    public string Get(string key, string defaultVal = "")
    {
        ConfigEntry val;
        return configs.TryGetValue(key, out val) ? val.val : defaultVal;
    }

    /// <summary>
    /// Missing, empty and unparsable values all return the default: "12" gives 12, while "abc" or
    /// "1.5" give defaultVal.
    /// </summary>
    public int GetInt(string key, int defaultVal = 0)
    {
        string val = Get(key, string.Empty);
        if (string.IsNullOrEmpty(val))
            return defaultVal;
        int ret = 0;
        if (int.TryParse(val, out ret) == false)
            return defaultVal;
        return ret;
    }

    public float GetFloat(string key, float defaultVal = 0.0f)
    {
        string val = Get(key, string.Empty);
        if (string.IsNullOrEmpty(val))
            return defaultVal;
        float ret = 0.0f;
        // Read with the invariant culture, so a dot is the decimal separator whatever the device's
        // settings.
        if (float.TryParse(val, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out ret) == false)
            return defaultVal;
        return ret;
    }

    public bool GetBool(string key, bool defaultVal = false)
    {
        string val = Get(key, string.Empty);
        if (string.IsNullOrEmpty(val))
            return defaultVal;
        bool ret = false;
        // bool.TryParse accepts only true or false, in any case, so "1" gives the default.
        if (bool.TryParse(val, out ret) == false)
            return defaultVal;
        return ret;
    }

    /// <summary>
    /// An entry replaces any earlier one under the same key; listeners hear once per update.
    /// </summary>
    public void Update(ConfigEntry[] entries)
    {
        if (entries != null)
        {
            foreach (ConfigEntry entry in entries)
            {
                configs[entry.key] = entry;
            }
        }
        if (OnUpdated != null)
            OnUpdated(this);
    }
}

public class ConfigData : MonoBehaviour
{
    public ConfigEntry[]        configs;

    void Awake()
    {
        ConfigCache cache = GameCore.CachedConfig;
        if (cache != null)
        {
            cache.Update(configs);
            if (Debug.isDebugBuild)
                Debug.Log(j.StringTable.Get(52929));
        }
        else
        {
            Debug.LogWarning(j.StringTable.Get(52968));
        }
        // The object is destroyed even when no cache exists, and its entries are then dropped.
        Destroy(gameObject);
    }
}
