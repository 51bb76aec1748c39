/*
 * Holds one StatValue per registered HeroStatsEnum, indexed by its Id, and each StatValue has
 * separate int and float slots. Set writes the slot chosen by the argument's type, Add and Remove
 * combine both slots of every stat, and GetForceFloat reads whichever slot the stat's ValueType
 * names.
 */
using System.Collections.Generic;

/// HeroStatsState: batch data in HeroStatsEnum.
/// Mainly used for Stats abstraction, easy to manipulate
/// and maintenance. Performance issue exist!
public class HeroStatsState
{
    private StatValue[] stats;
    /// <summary>
    /// Only FLOAT maps to the float slot; any other or missing type falls back to the int slot in
    /// GetForceFloat.
    /// </summary>
    private static readonly Dictionary<string, int> STAT_TYPE = new Dictionary<string, int> { { "FLOAT", 0 } };

    private sealed class StatValue
    {
        public int intValue;
        public float floatValue;

        public StatValue() { }

        public StatValue(StatValue value)
        {
            floatValue = value.floatValue;
            intValue = value.intValue;
        }
    }

    public HeroStatsState()
    {
        stats = new StatValue[HeroStatsEnum.values.Count];

        foreach (var heroStatsEnum in HeroStatsEnum.values)
        {
            stats[heroStatsEnum.Id] = new StatValue();
        }
    }

    /// copy-ctor
    public HeroStatsState(HeroStatsState org)
    {
        stats = new StatValue[HeroStatsEnum.values.Count];
        CopyFrom(org);
    }

    public void CopyFrom(HeroStatsState org)
    {
        foreach (var heroStatsEnum in HeroStatsEnum.values)
        {
            // Each StatValue is copied into a new object, so later changes to either state do not
            // affect the other.
            stats[heroStatsEnum.Id] = new StatValue(org.stats[heroStatsEnum.Id]);
        }
    }

    /// <summary>
    /// Overload resolution picks the slot: Set(flag, 3) writes intValue, so a FLOAT stat set that
    /// way still reads 0 from GetFloat.
    /// </summary>
    public void Set(HeroStatsEnum flag, int v)
    {
        stats[flag.Id].intValue = v;
    }

    public void Set(HeroStatsEnum flag, float v)
    {
        stats[flag.Id].floatValue = v;
    }

    public void Add(HeroStatsEnum flag, HeroStatsState addOne)
    {
        stats[flag.Id].floatValue += addOne.stats[flag.Id].floatValue;
        stats[flag.Id].intValue += addOne.stats[flag.Id].intValue;
    }

    public void Add(HeroStatsState addOne)
    {
        foreach (var heroStatsEnum in HeroStatsEnum.values)
        {
            stats[heroStatsEnum.Id].floatValue += addOne.stats[heroStatsEnum.Id].floatValue;
            stats[heroStatsEnum.Id].intValue += addOne.stats[heroStatsEnum.Id].intValue;
        }
    }

    public void Remove(HeroStatsState removeOne)
    {
        foreach (var heroStatsEnum in HeroStatsEnum.values)
        {
            stats[heroStatsEnum.Id].floatValue -= removeOne.stats[heroStatsEnum.Id].floatValue;
            stats[heroStatsEnum.Id].intValue -= removeOne.stats[heroStatsEnum.Id].intValue;
        }
    }

    public int GetInt(HeroStatsEnum flag)
    {
        return stats[flag.Id].intValue;
    }

    public float GetFloat(HeroStatsEnum flag)
    {
        return stats[flag.Id].floatValue;
    }

    public float GetForceFloat(HeroStatsEnum flag)
    {
        var type = flag.ValueType();
        if (type != null)
        {
            int logName;
            if (STAT_TYPE.TryGetValue(type, out logName))
            {
                if (logName == 0)
                {
                    return stats[flag.Id].floatValue;
                }
            }
        }

        // For example, an INT stat with intValue 7 returns 7.0, while a FLOAT stat returns its
        // floatValue and ignores intValue.
        return stats[flag.Id].intValue;
    }
};
