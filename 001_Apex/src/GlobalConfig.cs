/*
 * Scene-wide singleton that holds a small fixed string-to-bool table, plus static helpers that
 * parse enum names and map GameThing values to ResourceType.
 */
using UnityEngine;
using System.Collections.Generic;
using net.velmevel.proto;

public class GlobalConfig : MonoBehaviour
{
    private static GlobalConfig             s_instance;
    public static GlobalConfig Instance
    {
        get
        {
            // Unity's == also treats a destroyed component as null, so once a found instance is
            // destroyed the getter searches again. Only an instance created here is kept across
            // scene loads.
            if ( s_instance == null )
            {
                s_instance = FindObjectOfType(typeof(GlobalConfig)) as GlobalConfig;

                if ( s_instance == null )
                {
                    GameObject go           = new GameObject(j.StringTable.Get(53347));
                    DontDestroyOnLoad(go);
                    s_instance              = go.AddComponent<GlobalConfig>();
                }
            }
            return s_instance;
        }
    }

    private Dictionary<string, bool>        boolMap;
    
    /// <summary>
    /// This must run before GetBool, which would otherwise use a null map.
    /// </summary>
    public void Initialize()
    {
        boolMap = new Dictionary<string, bool>();
        boolMap.Add(j.StringTable.Get(7001), false);
        boolMap.Add(j.StringTable.Get(6583), true);
    }

    public bool GetBool(string str)
    {
        bool val;
        // The key is lower-cased before lookup, and unknown keys return false.
        if (boolMap.TryGetValue(str.ToLower(), out val) )
            return val;
        else 
            return false;
    }

    public static type ParseEnum<type>(string val)
    {
        try
        {
            // Enum.Parse is case-sensitive here, so a wrong-case, unknown or null name is caught
            // and yields default(type), the zero value. For example, "RT_GOLD" parses but
            // "rt_gold" does not.
            object obj = System.Enum.Parse(typeof(type), val);
            return (type)obj;
        }
        catch
        {
            return default(type);
        }
    }

    /// <summary>
    /// As Spreadsheet.ParseContainEnum, with default(type) when nothing matches.
    /// </summary>
    public static type ParseContainEnum<type>(string val)
    {
        return Spreadsheet.ParseContainEnum(val, default(type));
    }

    public static ResourceType TransResourceType(GameThing thing)
    {
        switch (thing)
        {
            case GameThing.GameGoldCurrency:
                return ResourceType.ResGoldCurrency;
            case GameThing.GameGemCurrency:
                return ResourceType.ResNone;
            // Every GameThing not listed above maps to ResNone.
            default:
                return ResourceType.ResNone;
        }
    }
}
