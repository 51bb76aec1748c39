/*
 * A plain key/value entry type and a configuration store that is filled from either a
 * property-file string or the game config spreadsheet. Values are read back through string, int,
 * float and bool getters that fall back to a default. Both loaders merge into the same dictionary,
 * so later loads overwrite matching keys and keep all other keys until Clear.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class ConfigEntry
{
    public string key;
    public string val;
}

public class Configurations
{
    private bool saveLocal = false;
    private Dictionary<string, ConfigEntry> configs         = new Dictionary<string, ConfigEntry>();

    /// <summary>
    /// Missing keys read as an empty string.
    /// </summary>
    public string this[string key]
    { 
        get { return Get(key, string.Empty); } 
    }

    public string Get(string key, string defaultVal = "")
    {
        ConfigEntry val;
        return configs.TryGetValue(key, out val) ? val.val : defaultVal;
    }

    /// <summary>
    /// This follows the same fallback rules as ConfigCache: empty, missing or unparsable text
    /// returns defaultVal, so "7" gives 7 and "7x" gives the default.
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
        if (bool.TryParse(val, out ret) == false)
            return defaultVal;
        return ret;
    }

    /// <summary>
    /// Call this before a reload when stale keys must not survive, since both loaders only add or
    /// overwrite.
    /// </summary>
    public void Clear()
    {
        configs.Clear();
    }

    /// <summary>
    /// Entries are added into the existing map. If PropertyFile.ReadString throws, nothing is
    /// added, a warning is logged and the method returns false.
    /// </summary>
    public bool Load(string content)
    {
        try 
        {
            Dictionary<string, string> map = PropertyFile.ReadString(content);
            foreach (KeyValuePair<string, string> each in map)
            {
                ConfigEntry entry = new ConfigEntry { key = each.Key, val = each.Value };
                configs[each.Key] = entry;

                if (Debug.isDebugBuild)
                {
                    if (saveLocal)
                    {
                        Debug.Log(j.StringTable.Get(53071) + each.Key + j.StringTable.Get(53082) + entry.val);
                    }
                }
            }
        }
        catch (Exception e)
        {
            Debug.LogWarning(j.StringTable.Get(53085) + e.Message + j.StringTable.Get(32703));
            return false;
        }
        return true;
    }    

    /// <summary>
    /// Reads the rows of every tab, and returns false only when an exception escapes, so skipped
    /// rows still count as success.
    /// </summary>
    public bool LoadGameConfig()
    {
        try
        {
            Spreadsheet sheet = new Spreadsheet(j.StringTable.Get(53166));
            foreach (string tab in sheet.Categories)
            {
                int max = sheet.GetNumRows(tab);
                for (int i = 0; i < max; i++)
                {
                    ConfigEntry entry   = new ConfigEntry();
                    entry.key           = sheet.GetString(tab, j.StringTable.Get(53187), i, string.Empty);
                    entry.val           = sheet.GetString(tab, j.StringTable.Get(39473), i, string.Empty);
                    // A row missing either key or value is logged and skipped, so an empty cell
                    // never overwrites a value loaded earlier.
                    if ((entry.key == string.Empty) || (entry.val == string.Empty))
                    {
                        Debug.LogError(j.StringTable.Get(53194) + entry.key + j.StringTable.Get(53241) + entry.val);
                        continue;
                    }

                    // Later rows, including those in later tabs, replace earlier entries with the
                    // same key.
                    configs[entry.key] = entry;

                    if (Debug.isDebugBuild)
                    {
                        if (saveLocal)
                        {
                            Debug.Log(j.StringTable.Get(53071) + entry.key + j.StringTable.Get(53082) + entry.val);
                        }
                    }
                }
            }
        }
        catch (Exception e)
        {
            Debug.LogWarning(j.StringTable.Get(53256) + e.Message + j.StringTable.Get(32703));
            return false;
        }
        return true;
    }  
}
