using System.Collections.Generic;
using net.velmevel.proto;

/// <summary>
/// A hero the player owns. It keeps its own copy of the server's hero data, so a changed copy
/// can be built from an existing hero (new Hero(hero.info)) and handed to HeroMgr.UpdateHero
/// while the old one stays as it was.
/// </summary>
public class Hero
{
    public readonly MemHero info;

    public Hero(MemHero source)
    {
        info = Copy(source);
    }

    public HeroDef Def
    {
        get { return HeroMgr.GetDef(HeroMgr.GetDefIdFromHeroId(info.id)); }
    }

    public HeroColorRank RankDef
    {
        get { return HeroMgr.GetHeroColorRank(this); }
    }

    /// <summary>A fresh copy on every read, so callers may change what they get.</summary>
    public HeroStatsState Stats
    {
        get { return HeroMgr.GetHeroStats(info.id, info.level, info.colorRank, info.star); }
    }

    /// <summary>
    /// True when the hero wears a rune in every slot and all of them belong to one set. extra,
    /// when given, counts as worn in its slot in place of the rune there.
    /// </summary>
    public bool IsCompleteSet(Rune extra)
    {
        Dictionary<RuneSlot, Rune> worn = new Dictionary<RuneSlot, Rune>();
        foreach (Rune rune in info.runes)
        {
            worn[rune.slot] = rune;
        }
        if (extra != null)
        {
            worn[extra.slot] = extra;
        }
        int slots = 0;
        int set = -1;
        foreach (RuneSlot slot in System.Enum.GetValues(typeof(RuneSlot)))
        {
            if ((int)slot <= 0)
            {
                continue;
            }
            slots++;
            Rune rune;
            if (!worn.TryGetValue(slot, out rune))
            {
                return false;
            }
            if (set >= 0 && rune.setSerial != set)
            {
                return false;
            }
            set = rune.setSerial;
        }
        return slots > 0;
    }

    private static MemHero Copy(MemHero source)
    {
        MemHero copy = new MemHero();
        if (source == null)
        {
            return copy;
        }
        copy.id = source.id;
        copy.level = source.level;
        copy.colorRank = source.colorRank;
        copy.star = source.star;
        copy.exp = source.exp;
        copy.state = source.state;
        copy.power = source.power;
        foreach (HeroIngredient ingredient in source.ingredients)
        {
            HeroIngredient item = new HeroIngredient();
            item.slot = ingredient.slot;
            item.item = ingredient.item;
            copy.ingredients.Add(item);
        }
        copy.abilityLevels.AddRange(source.abilityLevels);
        copy.runes.AddRange(source.runes);
        return copy;
    }
}
