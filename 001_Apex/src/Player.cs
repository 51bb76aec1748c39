/*
 * Keeps one player's state and decides how it changes. Resources live in a dictionary where unset
 * types read as 0, and AddResource caps gains at the limits PlayerMgr gives. UpdateResProduct
 * turns the time since food and pvp-ticket production into AddResource calls. Items are keyed by
 * name and runes by id, and UpdateRune also searches the runes heroes wear through HeroMgr, which
 * the constructor builds around this player. Each event is raised only when a handler is
 * subscribed.
 */
using System;
using System.Collections.Generic;
using net.velmevel.proto;

/// <summary>
/// One player's state as the server last sent it: level, experience, resources, items, runes,
/// heroes, alliance and pvp data, buffs and the defend team. Setters of name and level raise
/// their change events; the other fields are plain and the callers raise OnPlayerDataChanged.
/// </summary>
public class Player
{
    /// <summary>
    /// ModItem raises CountChanged; DataUpdated reaches listeners only through callers of
    /// TriggerPlayerItemChanged.
    /// </summary>
    public enum ItemEvent
    {
        CountChanged,
        DataUpdated,
    }

    public delegate void PlayerDataChangedHandler(Player player);
    public delegate void PlayerItemChangedHandler(string id, ItemEvent ev);
    public delegate void PlayerNameChangedHandler(string oldName, string newName);
    public delegate void PlayerLevelChangedHandler(int oldLevel, int newLevel);
    public delegate void RunePowerUpHandler(Rune rune);
    public delegate void CampaignTriggerHandler(int id, long finishPoint);

    public event PlayerDataChangedHandler OnPlayerDataChanged;
    public event PlayerItemChangedHandler OnPlayerItemChanged;
    public event PlayerNameChangedHandler OnPlayerNameChanged;
    public event PlayerLevelChangedHandler OnPlayerLevelChanged;
    public event RunePowerUpHandler OnRunePowerUp;
    /// <summary>
    /// Raised by TriggerCampaignFinish with the record's id and time, after
    /// m_campaignFinishTriggers has been updated.
    /// </summary>
    public event CampaignTriggerHandler OnCampaignTrigger;

    public string m_userId = string.Empty;
    public int exp;
    public int title;
    public string portrait = string.Empty;
    public int gemCurrency;
    /// <summary>
    /// Seconds on the OUtility.NowSecond clock. A value of zero or less stops Produce for food.
    /// </summary>
    public int foodProductTime;
    /// <summary>
    /// Same clock and rule as foodProductTime, but for pvp tickets.
    /// </summary>
    public int pvpTicketProductTime;
    public ODate lastCampaignRefreshDate;
    public long allianceId;
    public string allianceName = string.Empty;
    public int worldChannel;
    public int rating;
    public int rank;
    public int pvpLevel;
    public DefenderInfo defInfo;
    public ODate lastClaimDailyDate;
    public int monthClaimDailyRewardCount;
    public FreeChestSnapshot freeChest;
    public PlayerBuffs buffs;
    public string m_vipLevel = string.Empty;
    public int m_cashSpent;
    public List<string> opponents = new List<string>();
    /// <summary>Campaign trigger id to the time (ms) the campaign was finished.</summary>
    public Dictionary<int, long> m_campaignFinishTriggers = new Dictionary<int, long>();

    /// <summary>
    /// Built in the constructor with this player, so it is never null once a Player exists.
    /// </summary>
    public readonly HeroMgr HeroMgr;
    public readonly FortuneTellerMgr fortuneTellerMgr = new FortuneTellerMgr();

    private string m_name = string.Empty;
    private int m_level;
    /// <summary>
    /// A type that was never written reads as 0 through GetResource.
    /// </summary>
    private Dictionary<ResourceType, int> m_resources = new Dictionary<ResourceType, int>();
    /// <summary>
    /// Keyed by item name; ModItem removes entries that reach zero.
    /// </summary>
    private Dictionary<string, PropertyItem> m_items = new Dictionary<string, PropertyItem>();
    /// <summary>
    /// Keyed by rune id. UpdateRune also looks for a rune in the heroes' info.runes lists, so a
    /// worn rune may be missing from this dictionary.
    /// </summary>
    private Dictionary<int, Rune> m_runes = new Dictionary<int, Rune>();
    private List<Broadcast> m_broadcasts = new List<Broadcast>();

    public Player()
    {
        HeroMgr = new HeroMgr(this);
    }

    public string name
    {
        get { return m_name; }
        set
        {
            string old = m_name;
            // Null becomes empty, so hasSetName reads false and the change check compares strings.
            m_name = value ?? string.Empty;
            // No event when the same name is set again.
            if (old != m_name && OnPlayerNameChanged != null)
            {
                OnPlayerNameChanged(old, m_name);
            }
        }
    }

    public int level
    {
        get { return m_level; }
        set
        {
            int old = m_level;
            m_level = value;
            // Like name, the event fires only on a real change, with the old and new level.
            if (old != m_level && OnPlayerLevelChanged != null)
            {
                OnPlayerLevelChanged(old, m_level);
            }
        }
    }

    /// <summary>The name is set once the player chose one; the server sends none before.</summary>
    public bool hasSetName
    {
        get { return !string.IsNullOrEmpty(m_name); }
    }

    public bool IsPaidUser
    {
        get { return m_cashSpent > 0; }
    }

    public bool CanPvP
    {
        // This is worked out again on every read: it asks whether the chapter named by the
        // pvpUnlockChapter setting is finished.
        get { return CampaignMgr.Instance.IsCampaignFinished(GameCore.Configuration.Get("pvpUnlockChapter", string.Empty)); }
    }

    public IList<Broadcast> Broadcasts
    {
        get { return m_broadcasts; }
    }

    public void AddBroadcast(Broadcast broadcast)
    {
        // Nothing is deduplicated, so the list keeps every broadcast added.
        m_broadcasts.Add(broadcast);
    }

    #region resources

    public int GetResource(ResourceType type)
    {
        int value;
        return m_resources.TryGetValue(type, out value) ? value : 0;
    }

    public void UpdateResource(ResourceType type, int value)
    {
        // Writes the raw value with no clamp to the limit and no event.
        m_resources[type] = value;
    }

    /// <summary>
    /// Adds amount (negative to spend), kept between 0 and the resource limit, and returns the
    /// change actually made. notify raises OnPlayerDataChanged.
    /// </summary>
    public int AddResource(ResourceType type, int amount, bool notify = true)
    {
        // The sum is done in long so it cannot overflow int. Example with limit 100: old 90, +30
        // gives min(120, max(100, 90)) = 100 and returns 10. Old 150, +10 gives min(160, 150) =
        // 150 and returns 0. Old 5, -10 gives 0 and returns -5.
        long old = GetResource(type);
        long value = old + amount;
        if (amount > 0)
        {
            long limit = PlayerMgr.Instance.GetResourceLimit(type);
            // Using max(limit, old) means a gain never pulls down a value already above the limit.
            value = Math.Min(value, Math.Max(limit, old));
        }
        value = Math.Max(0, value);
        // The cast fits: value is at least 0 and at most the int limit or the old int value.
        m_resources[type] = (int)value;
        if (notify)
        {
            TriggerPlayerDataChanged();
        }
        return (int)(value - old);
    }

    /// <summary>
    /// Adds what food and pvp tickets produced since their last production time, up to their
    /// limits, and moves the production times on by the whole cycles counted. Returns true when
    /// anything was produced.
    /// </summary>
    public bool UpdateResProduct()
    {
        // Seconds, compared with the *ProductTime fields.
        int now = OUtility.NowSecond;
        bool produced = false;
        // With no level row, food is skipped but pvp tickets are still produced.
        PlayerMgr.LevelStaticInfo info = PlayerMgr.Instance.GetLevelStaticInfo(level);
        if (info != null)
        {
            // |= rather than || so both resources are always processed.
            produced |= Produce(ResourceType.ResFoodCurrency, info.foodRate, info.foodAmount, now, ref foodProductTime);
        }
        int ticketCycle = GameCore.Configuration.GetInt("pvpTicket_add_cycle", 0);
        // One ticket per cycle. The cycle comes from pvpTicket_add_cycle, and its default of 0
        // stops ticket production.
        produced |= Produce(ResourceType.ResPvpTicket, ticketCycle, 1, now, ref pvpTicketProductTime);
        return produced;
    }

    private bool Produce(ResourceType type, int cycle, int amount, int now, ref int productTime)
    {
        // Nothing is produced without a positive cycle, amount and start time, or when the clock
        // has not passed the start time.
        if (cycle <= 0 || amount <= 0 || productTime <= 0 || now <= productTime)
        {
            return false;
        }
        // Example: productTime 1000, now 1250, cycle 100 gives 2 cycles. productTime becomes 1200,
        // and the 50 seconds left over count towards the next cycle.
        int cycles = (now - productTime) / cycle;
        if (cycles <= 0)
        {
            return false;
        }
        // The time moves on before the limit check, so cycles that pass while storage is full are
        // dropped, not saved up.
        productTime += cycles * cycle;
        long limit = PlayerMgr.Instance.GetResourceLimit(type);
        if (GetResource(type) >= limit)
        {
            return false;
        }
        // notify is false, so no OnPlayerDataChanged is raised here. The long product is capped at
        // int.MaxValue, AddResource then clamps it to the limit, and the result is true only if
        // the stock really rose.
        return AddResource(type, (int)Math.Min((long)cycles * amount, int.MaxValue), false) > 0;
    }

    #endregion

    #region items

    public ICollection<PropertyItem> Items
    {
        // A live view of the dictionary's values, so later changes show through it.
        get { return m_items.Values; }
    }

    public PropertyItem GetItem(string id)
    {
        PropertyItem item;
        // A null id returns null instead of reaching TryGetValue.
        if (id != null && m_items.TryGetValue(id, out item))
        {
            return item;
        }
        return null;
    }

    public void SetItems(List<PropertyItem> items)
    {
        // Clears first, so a null list leaves the player with no items.
        m_items.Clear();
        if (items == null)
        {
            return;
        }
        foreach (PropertyItem item in items)
        {
            if (item != null && !string.IsNullOrEmpty(item.name))
            {
                // When a name repeats, the later item wins.
                m_items[item.name] = item;
            }
        }
    }

    /// <summary>
    /// Changes the count of an item by count, adding it when new; an item that reaches zero is
    /// removed. Raises OnPlayerItemChanged.
    /// </summary>
    public void ModItem(string id, int count)
    {
        PropertyItem item = GetItem(id);
        if (item == null)
        {
            item = new PropertyItem();
            item.name = id;
            m_items[id] = item;
        }
        // Clamped at zero. Example: 3 with -5 gives 0, so the item is removed. A new id with a
        // negative count is created and then removed at once.
        item.number = Math.Max(0, item.number + count);
        if (item.number == 0)
        {
            m_items.Remove(id);
        }
        // Raised even when the item was just removed.
        TriggerPlayerItemChanged(id, ItemEvent.CountChanged);
    }

    public void RemoveItem(string id)
    {
        // Raises no event, unlike ModItem.
        m_items.Remove(id);
    }

    public void TriggerPlayerItemChanged(string id, ItemEvent ev)
    {
        if (OnPlayerItemChanged != null)
        {
            OnPlayerItemChanged(id, ev);
        }
    }

    public void TriggerPlayerDataChanged()
    {
        if (OnPlayerDataChanged != null)
        {
            OnPlayerDataChanged(this);
        }
    }

    #endregion

    #region runes

    public ICollection<Rune> Runes
    {
        get { return m_runes.Values; }
    }

    public Rune GetRune(int id)
    {
        Rune rune;
        return m_runes.TryGetValue(id, out rune) ? rune : null;
    }

    public void SetRunes(List<Rune> runes)
    {
        m_runes.Clear();
        if (runes == null)
        {
            return;
        }
        foreach (Rune rune in runes)
        {
            if (rune != null)
            {
                // A repeated id keeps the last rune.
                m_runes[rune.id] = rune;
            }
        }
    }

    public void AddRune(Rune rune)
    {
        if (rune != null)
        {
            m_runes[rune.id] = rune;
        }
    }

    public void RemoveRune(int id)
    {
        m_runes.Remove(id);
    }

    /// <summary>
    /// Replaces a known rune, loose or worn by a hero (the hero's copy is replaced then); a higher
    /// star or colour rank counts as a power-up.
    /// </summary>
    public void UpdateRune(int id, Rune rune)
    {
        // Loose runes are checked first; worn runes are searched only when the id is not loose.
        Rune old = GetRune(id);
        if (old == null)
        {
            foreach (Hero hero in HeroMgr.AllHeroes)
            {
                // Only the first hero found wearing this id has its copy replaced.
                int worn = hero.info.runes.FindIndex(r => r.id == id);
                if (worn >= 0)
                {
                    old = hero.info.runes[worn];
                    hero.info.runes[worn] = rune;
                    break;
                }
            }
        }
        // A worn rune stays out of m_runes. A loose rune is replaced, and an id found nowhere is
        // added as a new loose rune.
        if (old == null || m_runes.ContainsKey(id))
        {
            m_runes[id] = rune;
        }
        // A higher star or a higher colour rank alone is enough. A rune with no previous copy
        // never counts as a power-up.
        if (old != null && rune != null && (rune.star > old.star || rune.colorRank > old.colorRank) && OnRunePowerUp != null)
        {
            OnRunePowerUp(rune);
        }
    }

    #endregion

    #region buffs, defend team, campaign triggers

    public void UpdateBuffs(PlayerBuffs newBuffs)
    {
        // Stores the reference it is given, then notifies listeners.
        buffs = newBuffs;
        TriggerPlayerDataChanged();
    }

    /// <summary>Ids of the heroes of the defend team, in the order the server keeps them.</summary>
    public List<string> GetDefendTeam()
    {
        List<string> team = new List<string>();
        // Keeps the order of defInfo.heros.
        foreach (ProxyDefHero hero in GetDefendTeamSetting())
        {
            team.Add(hero.id);
        }
        return team;
    }

    public List<ProxyDefHero> GetDefendTeamSetting()
    {
        // With no data, a new empty list is returned; otherwise the live defInfo.heros list is
        // returned, so edits to it change defInfo.
        if (defInfo == null || defInfo.heros == null)
        {
            return new List<ProxyDefHero>();
        }
        return defInfo.heros;
    }

    public void TriggerCampaignFinish(MsgCampaignTrigger trigger)
    {
        if (trigger == null || trigger.record == null)
        {
            return;
        }
        // A later trigger for the same id overwrites the stored time.
        m_campaignFinishTriggers[trigger.record.id] = trigger.record.time;
        if (OnCampaignTrigger != null)
        {
            OnCampaignTrigger(trigger.record.id, trigger.record.time);
        }
    }

    #endregion
}
