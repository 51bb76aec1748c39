/*
 * Implements an enum by hand. Each static instance registers itself when it is constructed, and
 * its Id is its position in values, so HealthGrowth is 0 and LifeSteal is 18 of 19 entries. Static
 * fields initialize in textual order, so the lists must stay declared above the instances.
 * LoadSetting later attaches data-driven settings to a stat found by key and files it into
 * inHeros, inColorDef, nameMap and serialMap. GetFlag and GetFlagSerial see only stats that have
 * passed through LoadSetting, while LoadingGetFlag searches every registered one.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// HeroStatsEnum: supported in client core.
public class HeroStatsEnum
{
    /// <summary>
    /// Every instance in Id order; HeroStatsState sizes its arrays by this count.
    /// </summary>
    public static List<HeroStatsEnum> values = new List<HeroStatsEnum>();
    /// <summary>
    /// Filled by LoadSetting; loading the same name again appends a duplicate entry.
    /// </summary>
    public static List<HeroStatsEnum> inHeros = new List<HeroStatsEnum>();
    public static List<HeroStatsEnum> inColorDef = new List<HeroStatsEnum>();
    /// <summary>
    /// A later LoadSetting with the same serial or key overwrites the earlier entry in these maps.
    /// </summary>
    private static Dictionary<int, HeroStatsEnum> serialMap =
          new Dictionary<int, HeroStatsEnum>();
    private static Dictionary<string, HeroStatsEnum> nameMap =
          new Dictionary<string, HeroStatsEnum>();

    public static HeroStatsEnum HealthGrowth = new HeroStatsEnum("HEALTH_GROWTH");
    public static HeroStatsEnum PhysicalPowerGrowth = new HeroStatsEnum("PHYSICAL_POWER_GROWTH");
    public static HeroStatsEnum MagicalPowerGrowth = new HeroStatsEnum("MAGIC_POWER_GROWTH");

    public static HeroStatsEnum Health = new HeroStatsEnum("HEALTH");
    public static HeroStatsEnum PhysicalDef = new HeroStatsEnum("PHYSICAL_DEF");
    public static HeroStatsEnum PhysicalPower = new HeroStatsEnum("PHYSICAL_POWER");
    public static HeroStatsEnum PhysicalPen = new HeroStatsEnum("PHYSICAL_PEN");
    public static HeroStatsEnum MagicalDef = new HeroStatsEnum("MAGIC_DEF");
    public static HeroStatsEnum MagicalPower = new HeroStatsEnum("MAGIC_POWER");
    public static HeroStatsEnum MagicalPen = new HeroStatsEnum("MAGIC_PEN");
    public static HeroStatsEnum AttackRange = new HeroStatsEnum("ATTACK_RANGE");
    public static HeroStatsEnum EnergyRate = new HeroStatsEnum("ENERGY_RATE");
    public static HeroStatsEnum Speed = new HeroStatsEnum("SPEED");

    public static HeroStatsEnum CriticalChance = new HeroStatsEnum("CRITICAL_CHANCE");
    public static HeroStatsEnum CriticalBonus = new HeroStatsEnum("CRITICAL_BONUS");
    public static HeroStatsEnum BasicAttackDamage = new HeroStatsEnum("BASIC_ATK_DMG");
    public static HeroStatsEnum BasicAttackDamageGrowth = new HeroStatsEnum("BASIC_ATK_DMG_GROWTH");
    public static HeroStatsEnum BasicAttackCycleTime = new HeroStatsEnum("BASIC_ATK_CYCLE_TIME");
    public static HeroStatsEnum LifeSteal = new HeroStatsEnum("LIFE_STEAL");

    private int m_id;
    private string m_key;
    private HeroStatsEnum m_growthKey;
    /// <summary>
    /// These defaults hold for stats never passed to LoadSetting: no growth key, serial 0, FLOAT
    /// type and scale 0.
    /// </summary>
    private bool m_isUseGrowth = false;
    private int m_serial = 0;
    private string m_valueType = "FLOAT";
    private bool m_uiForcePercentage = false;
    private float m_uiForceScale;

    // To maintain compatiblity with older Unity (Java?) compilers
    // values = Enum.GetValues(GBStatEnum) and such are illegal :(


    /// private ctor.
    private HeroStatsEnum(string key)
    {
        m_key = key;
        Register();
    }

    public int Id
    {
        get { return m_id; }
    }

    private void Register()
    {
        // The Id is the count before adding, so ids run 0, 1, 2… without gaps in declaration
        // order.
        m_id = values.Count;
        values.Add(this);
    }


    /// <summary>
    /// Throws for a name never loaded through LoadSetting, even when a static with that key exists.
    /// </summary>
    public static HeroStatsEnum GetFlag(string name)
    {
        if (nameMap.ContainsKey(name))
        {
            return nameMap[name];
        }

        throw new Exception("Trying to get a HeroStatsEnum that is not specified");
    }

    public static HeroStatsEnum GetFlagSerial(int serial)
    {
        if (serialMap.ContainsKey(serial))
        {
            return serialMap[serial];
        }

        throw new Exception("Trying to get a HeroStatsEnum that is not specified");
    }

    /// Using when load
    public static HeroStatsEnum LoadingGetFlag(string name)
    {
        // A linear scan by key over all registered stats, used while settings are still being
        // loaded.
        foreach (var o in values)
        {
            if (o.m_key == name)
            {
                return o;
            }
        }

        throw new Exception("Trying to get a HeroStatsEnum that is not specified");
    }

    public static void LoadSetting(string _name, string _type, string growth, bool inHero, bool _inColorDef, int serial, bool uifpc, float uifps)
    {
        // A failed lookup of the name or the growth key is logged instead of thrown. Fields
        // assigned before the failure stay set, but the stat is not added to the lists or maps.
        try
        {
            HeroStatsEnum flag = LoadingGetFlag(_name);

            flag.m_serial = serial;
            flag.m_valueType = _type;
            flag.m_uiForcePercentage = uifpc;
            flag.m_uiForceScale = uifps;

            // A non-empty growth name links this stat to another registered stat, which GrowthKey
            // then returns.
            if (!string.IsNullOrEmpty(growth))
            {
                flag.m_growthKey = LoadingGetFlag(growth);
                flag.m_isUseGrowth = true;
            }

            if (inHero)
            {
                inHeros.Add(flag);
            }
            if (_inColorDef)
            {
                inColorDef.Add(flag);
            }
            nameMap[flag.m_key] = flag;
            serialMap[flag.m_serial] = flag;
        }
        catch (System.Exception)
        {
            Debug.LogError("Error trying to serialize: " + _name);
        }
    }

    public string Key()
    {
        return m_key;
    }

    public string ValueType()
    {
        return m_valueType;
    }

    public HeroStatsEnum GrowthKey()
    {
        return m_growthKey;
    }

    public bool IsUseGrowth()
    {
        return m_isUseGrowth;
    }

    public bool UiForcePercentage()
    {
        return m_uiForcePercentage;
    }

    public float UiForceScale()
    {
        return m_uiForceScale;
    }
}
