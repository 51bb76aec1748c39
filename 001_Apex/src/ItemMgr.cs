/*
 * Loads static lookup tables from CSV spreadsheets: items, chests, monthly packages by day, and
 * item frame colours by rank. From hero promotion data it then builds a map from each item to the
 * hero colour ranks that need it. Init fills everything in one pass, and the query methods read
 * the filled maps together with the local player's inventory. They answer whether a held shard
 * count would craft its final item, and whether an item would fill or finish a hero's current
 * promotion slots. Chest-open rewards are passed on through a static event.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using net.velmevel.proto;

/// <summary>
/// Holds one row of the item table. Columns missing from a row keep the LoadFrom defaults.
/// </summary>
public class ItemDef
{
    public string id = string.Empty;
    public int exp = 0;
    public int colorRank = 0;

    public string shard = string.Empty;
    public int shardReq = 0;

    public int value = 0;

    public string icon = string.Empty;
    public UIInventoryItemCategory categoryUI = UIInventoryItemCategory.Supplies;

    public string tag = string.Empty;

    public string name = string.Empty;
    public int level = 1;
    public string shortDesc = string.Empty;
    public string longDesc = string.Empty;

    public void LoadFrom(Spreadsheet sheet, string tab, int row)
    {
        id = sheet.GetValue(tab, "ID", row, string.Empty);
        exp = sheet.GetInt(tab, "exp", row, 0);
        colorRank = sheet.GetInt(tab, "color_rank", row, 0);

        shard = sheet.GetValue(tab, "req_item_id", row, string.Empty);
        shardReq = sheet.GetInt(tab, "req_item_num", row, 0);

        value = sheet.GetInt(tab, "value", row, 0);

        icon = sheet.GetValue(tab, "icon", row, string.Empty);
        // A missing or unmatched categoryUI column gives Hide, not the field's initial Supplies.
        categoryUI = sheet.GetContainEnum<UIInventoryItemCategory>(tab, "categoryUI", row, UIInventoryItemCategory.Hide);

        tag = sheet.GetValue(tab, "tags", row, string.Empty);

        name = sheet.GetValue(tab, "name", row, string.Empty);
        shortDesc = sheet.GetValue(tab, "desc", row, string.Empty);
        longDesc = sheet.GetValue(tab, "desc_long", row, string.Empty);
    }

    public bool IsCraftable()
    {
        // An item counts as craftable only when it names a shard and needs a positive number of
        // it.
        return !string.IsNullOrEmpty(shard) && shardReq > 0;
    }

    public bool IsFragment
    {
        get { return tag == "fragment"; }
    }

    public bool IsStone
    {
        get { return tag == "stone"; }
    }
    
    public bool IsChestKey
    {
        get { return tag == "chest_key"; }
    }
    public bool IsExpItem
    {
        get { return tag == "exp_item"; }
    }

    /// <summary>
    /// For "stone_abc" this returns "abc"; Substring(6) skips the six characters of "stone_". Any
    /// id without that prefix gives null.
    /// </summary>
    public string HeroId
    {
        get
        {
            if (!id.StartsWith("stone_"))
                return null;
            return id.Substring(6);
        }
    }

    /// <summary>
    /// Returns null when the id is not a stone id or HeroMgr has no definition for that hero.
    /// </summary>
    public HeroDef StoneHero
    {
        get
        {
            if (!string.IsNullOrEmpty(HeroId))
            {
                HeroDef h = HeroMgr.GetDef(HeroId);
                if (h != null)
                    return h;
            }
            return null;
        }
    }
}

public partial class ItemMgr
{
    public const int HERO_MAX_COLOR = 5;
    public const int ITEM_MAX_FRAME_RANK = 7;

    /// <summary>
    /// Holds a reward row read from numbered column pairs id_1/num_1 up to id_N/num_N, where N
    /// comes from the numRewardSlot setting. When the setting is missing, N is 0 and the list stays
    /// empty.
    /// </summary>
    public class ResSimpleReward
    {
        private string m_resId;

        private List<KeyValuePair<string, int>> m_resItems;

        public void Load(Spreadsheet sheet, string tab, int row)
        {

            m_resId = sheet.GetString(tab, "id", row, string.Empty);
            m_resItems = new List<KeyValuePair<string, int>>();
            for (int i = 1; i <= GameCore.Configuration.GetInt("numRewardSlot", 0); i++)
            {
                string key = sheet.GetString(tab, "id_" + i, row, string.Empty);
                int value = sheet.GetInt(tab, "num_" + i, row, 0);

                // A slot is skipped when its id is empty or its count is below 1. The slots after
                // it are still read, so a row with id_2 empty and id_3 set keeps slot 3.
                if (key.Length < 1)
                    continue;

                if (value < 1)
                    continue;

                m_resItems.Add(new KeyValuePair<string, int>(key, value));
            }
        }

        public ICollection<KeyValuePair<string,int>> GetRewards()
        {
            // Returns the list itself, which is null until Load has run.
            return m_resItems;
        }

    }

    /// <summary>
    /// Holds one day of a monthly package, keyed by UID "id_day". For example, package "vip" on day
    /// 3 has the key "vip_3".
    /// </summary>
    public class ResMonthlyPackage : ResSimpleReward
    {
        public string id;
        public int day;

        public string UID
        {
            get
            {
                return GetUID(id,day);
            }
        }
        public static string GetUID(string id,int day)
        {
            return id + "_" + day;
        }

        /// <summary>
        /// The new keyword only hides the base Load. A call through a ResSimpleReward reference
        /// runs the base version and leaves id and day unset.
        /// </summary>
        public new void Load(Spreadsheet sheet, string tab, int row)
        {
            id = sheet.GetString(tab, "id", row, string.Empty);
            day = sheet.GetInt(tab, "day", row, 0);

            base.Load(sheet, tab, row);
        }
    }

    public class ItemHeroLinkInfo
    {
        public string hero;
        public int colorRank;
    }
    public class ItemFrameRank
    {
        public int rank;
        public Color color;
        public string colorStr;
    }

    /// <summary>
    /// Maps an item id to a second map, from "heroId_colorRank" to the hero and rank that need the
    /// item.
    /// </summary>
    static private Dictionary<string, Dictionary<string, ItemHeroLinkInfo>> s_mapCombines;
    static private Dictionary<string, ItemDef> s_mapItems;
    /// <summary>
    /// If two items share a shard, the row read later overwrites the earlier one.
    /// </summary>
    static private Dictionary<string, string> s_mapCraftable; // reflex [shard] to [item]
    static private Dictionary<string, ResChestInfo> s_mapChests;
    static private Dictionary<string, ResMonthlyPackage> s_mapMonthlyPackages;
    static private Dictionary<string, int> s_mapMonthlyPackageStatus;// mapping item --> number of day
    static private Dictionary<string, IList<KeyValuePair<string, int>>> s_mapChestRaceReward;
    
    static private ItemFrameRank[] s_ranks;


    /// <summary>
    /// The maps start empty, so lookups made before Init return null or 0 and do not throw.
    /// </summary>
    static ItemMgr()
    {
        s_mapCombines = new Dictionary<string, Dictionary<string, ItemHeroLinkInfo>>();
        s_mapItems = new Dictionary<string, ItemDef>();
        s_mapCraftable = new Dictionary<string, string>();
        s_mapChests = new Dictionary<string, ResChestInfo>();
        s_mapMonthlyPackages = new Dictionary<string, ResMonthlyPackage>();
        s_mapMonthlyPackageStatus = new Dictionary<string, int>();
        s_mapChestRaceReward = new Dictionary<string, IList<KeyValuePair<string, int>>>();
    }

    /// <summary>
    /// Reads the item table (each craftable item also under the shard it is made from, the
    /// reflex map), then the chest and monthly package tables (each package's last day is its
    /// number of days).
    /// </summary>
    private static void _InitItems()
    {
        Spreadsheet sheet = new Spreadsheet("Item.csv");
        foreach (var tab in sheet.Categories)
        {
            for (int i = 0; i < sheet.GetNumRows(tab); i++)
            {
                ItemDef def = new ItemDef();
                def.LoadFrom(sheet, tab, i);
                // A duplicate id replaces the earlier row's definition.
                s_mapItems[def.id] = def;
                if (def.IsCraftable())
                    s_mapCraftable[def.shard] = def.id;
            }
        }

        sheet = new Spreadsheet("Chest.csv");
        foreach (var tab in sheet.Categories)
        {
            for (int i = 0; i < sheet.GetNumRows(tab); i++)
            {
                ResChestInfo chest = new ResChestInfo();
                chest.Load(sheet, tab, i);
                s_mapChests[chest.id] = chest;
            }
        }

        sheet = new Spreadsheet("MonthlyPackage.csv");
        foreach (var tab in sheet.Categories)
        {
            for (int i = 0; i < sheet.GetNumRows(tab); i++)
            {
                ResMonthlyPackage package = new ResMonthlyPackage();
                package.Load(sheet, tab, i);
                s_mapMonthlyPackages[package.UID] = package;
                // Keeps the highest day seen for each package, whatever order the rows come in.
                // Rows for days 1 to 30 of "vip" leave 30; the first row compares against 0 from
                // GetMonthlyPackageDay.
                s_mapMonthlyPackageStatus[package.id] = Mathf.Max(package.day, GetMonthlyPackageDay(package.id));
            }
        }
    }

    /// <summary>
    /// Links each item to the heroes whose promotion asks for it, one entry per hero and colour
    /// rank (key "heroId_colorRank"), for ranks 0 to HERO_MAX_COLOR.
    /// </summary>
    private static void _InitCombines()
    {
        foreach (HeroDef def in HeroMgr.AllHeroDef)
        {
            for (int colorRank = 0; colorRank <= HERO_MAX_COLOR; colorRank++)
            {
                HeroColorRank rank = HeroMgr.GetColorRank(def.heroColorPromotionID, colorRank);
                if (rank == null)
                    continue;
                for (int slot = 1; slot <= HeroColorRank.SLOT_COUNT; slot++)
                {
                    if (!rank.IsSlotExist(slot))
                        continue;
                    string item = rank.Slots(slot).item;
                    if (!s_mapCombines.ContainsKey(item))
                        s_mapCombines[item] = new Dictionary<string, ItemHeroLinkInfo>();
                    // The "heroId_colorRank" key keeps one entry per hero and rank, even when the
                    // item fills several slots of that rank.
                    s_mapCombines[item][def.id + "_" + colorRank] = new ItemHeroLinkInfo { hero = def.id, colorRank = colorRank };
                }
            }
        }
    }

    private static void _InitItemFrame()
    {
        // The array is indexed by the rank column, so ranks 0 to 6 have a place.
        s_ranks = new ItemFrameRank[ITEM_MAX_FRAME_RANK];
        Spreadsheet sheet = new Spreadsheet("UI_ItemFrame.csv");

        foreach (var tab in sheet.Categories)
        {
            int n = sheet.GetNumRows(tab);
            for (int i = 0; i < n; i++)
            {
                ItemFrameRank def = new ItemFrameRank();

                def.rank = sheet.GetInt(tab, "rank", i, 0);
                def.colorStr = sheet.GetValue(tab, "frameColor", i, string.Empty);
                try
                {
                    // A colour string that fails to parse falls back to white.
                    def.color = def.colorStr.ToColor();
                }
                catch (Exception)
                {
                    def.color = Color.white;
                }

                s_ranks[def.rank] = def;
            }
        }
    }

    /// <summary>
    /// Returns null before the table is loaded, for a rank outside the array, and for a rank the
    /// sheet had no row for.
    /// </summary>
    public static ItemFrameRank GetItemFrameInfo(int rank)
    {
        if (s_ranks != null)
        {
            if (s_ranks.Length > rank && rank >= 0)
                return s_ranks[rank];
        }
        return null;
    }

    public static int GetMonthlyPackageDay(string id)
    {
        if (s_mapMonthlyPackageStatus.ContainsKey(id))
            return s_mapMonthlyPackageStatus[id];
        return 0;
    }

    /// <summary>
    /// Every day's rewards of the monthly package, one entry per item with its counts summed over
    /// the days.
    /// </summary>
    public static IList<GameThingInfo> GetTotalRewardsOfMonthlyPackage(string id)
    {
        // Sums each item over all days of the package. Gold 100 on day 1 and 50 on day 2 give one
        // gold entry of 150.
        List<GameThingInfo> result = new List<GameThingInfo>();
        foreach (ResMonthlyPackage package in s_mapMonthlyPackages.Values)
        {
            if (package.id != id)
                continue;
            foreach (KeyValuePair<string, int> reward in package.GetRewards())
            {
                GameThingInfo total = result.Find(gt => gt.key == reward.Key);
                if (total == null)
                {
                    total = new GameThingInfo { thing = GameThing.GameItem, key = reward.Key, count = 0 };
                    result.Add(total);
                }
                total.count += reward.Value;
            }
        }
        return result;
    }

    public static ResMonthlyPackage GetMonthlyPackage(string id,int day)
    {
        string uid = ResMonthlyPackage.GetUID(id, day);
        if (s_mapMonthlyPackages.ContainsKey(uid))
            return s_mapMonthlyPackages[uid];
        return null;
    }
    
    public static string GetArmoryTabletsId()
    {
        return "ItemXP";
    }

    public static string GetHeroStoneId(string heroId)
    {
        return "stone_" + heroId;
    }

    public static string GetStonesHeroId(string stoneId)
    {
        // Replace removes every "stone_" in the id, while ItemDef.HeroId strips only the leading
        // one.
        return stoneId.Replace("stone_",string.Empty);
    }

    /// <summary>
    /// _InitCombines reads hero data from HeroMgr. If HeroMgr has no heroes at this point,
    /// s_mapCombines stays empty.
    /// </summary>
    public static void Init()
    {
        _InitItems();
        _InitItemFrame();
        _InitCombines();
    }

    /// <summary>
    /// Returns the crafted item's id when the shards already held plus count reach its shardReq;
    /// otherwise it returns id unchanged. For a need of 10 with 7 held, a count of 3 gives the
    /// final item and a count of 2 gives back id. Ids that are not shards come back unchanged.
    /// </summary>
    public static string IsItemShardCanCraftFinal(string id,int count)
    {
        if (!s_mapCraftable.ContainsKey(id))
            return id;

        ItemDef shard = ItemMgr.GetInfo(s_mapCraftable[id]);
        if (shard == null)
            return id;

        Player pa = PlayerMgr.Instance.GetLocalPlayer();
        PropertyItem p_i = pa.GetItem(id);
        // A shard the player does not hold counts as 0.
        int so_far = p_i != null ? p_i.number : 0;
        return so_far + count >= shard.shardReq ? shard.id : id;
    }

    /// <summary>
    /// Returns true when id, or the item it would craft, fills a slot of the hero's current colour
    /// rank that has no ingredient yet. If any slot from 1 to SLOT_COUNT does not exist, the result
    /// is false, and any exception also gives false.
    /// </summary>
    public static bool IsItemCanApplyCurrentHero(string id, int count, Hero hero)
    {
        try
        {
            var finalItem = IsItemShardCanCraftFinal(id, count);

            // Rejects at once any item that no hero promotion uses.
            if (!s_mapCombines.ContainsKey(id) && !s_mapCombines.ContainsKey(finalItem))
                return false;

            string key = hero.Def.id + "_" + hero.info.colorRank;

            var res = hero.info.ingredients;
            var colorRankInfo = HeroMgr.GetColorRank(hero.Def.heroColorPromotionID, hero.info.colorRank);
            System.Collections.Generic.HashSet<int> hasSlot = new System.Collections.Generic.HashSet<int>();
            foreach (var item in res)
            {
                hasSlot.Add(item.slot);
            }
            HashSet<string> target = new HashSet<string>();

            for (int i = 1; i <= HeroColorRank.SLOT_COUNT; i++)
            {
                if (!colorRankInfo.IsSlotExist(i))
                {
                    return false;
                }

                if (hasSlot.Contains(i))
                    continue;

                target.Add(colorRankInfo.Slots(i).item);
            }

            return target.Contains(id) || target.Contains(finalItem);
        }
        catch (Exception)
        {

        }

        return false;
    }

    /// <summary>
    /// Looks at each unfilled slot of the hero's current rank. A slot counts as ready when its item
    /// is held, or, for a craftable item, when enough shards are held; every other slot goes into
    /// target as missing. The result is true when id (or its crafted item) is the only missing
    /// slot, or when nothing is missing and id is among the ready ones. For example, with A held, B
    /// craftable and C missing, id C gives true and id A gives false.
    /// </summary>
    public static bool IsItemCanPromoteHero(string id,int count, Hero hero)
    {
        try
        {
            var finalItem = IsItemShardCanCraftFinal(id, count);
            if (!s_mapCombines.ContainsKey(id) && !s_mapCombines.ContainsKey(finalItem))
                return false;

            string key = hero.Def.id + "_" + hero.info.colorRank;

            var res = hero.info.ingredients;
            var colorRankInfo = HeroMgr.GetColorRank(hero.Def.heroColorPromotionID, hero.info.colorRank);
            Player localv = PlayerMgr.Instance.GetLocalPlayer();

            List<string> target = new List<string>();
            HashSet<string> shards = new HashSet<string>();

            for (int i = 1; i <= HeroColorRank.SLOT_COUNT; i++)
            {
                if (!colorRankInfo.IsSlotExist(i))
                {
                    return false;
                }

                var slotInfo = colorRankInfo.Slots(i);
                if (slotInfo == null || string.IsNullOrEmpty(slotInfo.item))
                    return false;
                // Slots that already have an ingredient are skipped.
                if (res.Find(h => h.slot == i) != null)
                    continue;

                var itemInfo = GetInfo(slotInfo.item);
                if (itemInfo == null)
                {
                    Debug.LogError("@config item miss in data table Item bug:" + slotInfo.item);
                    return false;
                }

                if (itemInfo.IsCraftable())
                {
                    var shardItem = localv.GetItem(itemInfo.shard);
                    // For a craftable slot item, only the shard count is checked, not whether the
                    // finished item is held. Too few shards puts the slot into target.
                    if (shardItem != null && shardItem.number>= itemInfo.shardReq)
                    {
                        shards.Add(slotInfo.item);
                        continue;
                    }
                }
                else if (localv.GetItem(slotInfo.item) != null)
                {
                    shards.Add(slotInfo.item);
                    continue;
                }

                target.Add(slotInfo.item);
            }

            // Since && binds tighter than ||, each line is a separate condition and any one of
            // them makes the result true.
            return target.Count < 2 && target.Contains(id) ||
                target.Count < 1 && shards.Contains(id) ||
                target.Count < 2 && target.Contains(finalItem) ||
                target.Count < 1 && shards.Contains(finalItem);
        }
        catch (Exception)
        {

        }

        return false;
    }

    public static ItemDef GetInfo(string id)
    {
        if (!s_mapItems.ContainsKey(id))
            return null;
        return s_mapItems[id];
    }

    /// <summary>
    /// Returns the ids of every craftable item, taken from the values of the shard map.
    /// </summary>
    public static ICollection<string> Combines
    {
        get
        {
            return s_mapCraftable.Values;
        }
    }

    public static ResChestInfo GetChestInfo(string id)
    {
        if (!s_mapChests.ContainsKey(id))
            return null;
        return s_mapChests[id];
    }

    public static ICollection<ResChestInfo> GetAllChestInfo()
    {
        return s_mapChests.Values;
    }

    //======== message ==============

    public static event System.Action<IList<GameThingInfo>> onChestOpenReceived = _OnChestOpenReceived;

    /// <summary>
    /// Reads raidTicketId from configuration on each call and compares it with id.
    /// </summary>
    public static bool IsItemRaidTicket(string id)
    {
        string item = GameCore.Configuration.Get("raidTicketId", string.Empty);
        return id == item;

    }

    /// <summary>
    /// onChestOpenReceived starts with the empty _OnChestOpenReceived handler, so it has a
    /// subscriber even before anyone else subscribes.
    /// </summary>
    public static void TriggerChestReceived(IList<GameThingInfo> rewards)
    {
        onChestOpenReceived(rewards);
    }

    /// <summary>
    /// An unknown id gives false.
    /// </summary>
    public static bool IsItemChestKey(string id)
    {
        ItemDef def = GetInfo(id);
        return def != null && def.IsChestKey;
    }

    private static void _OnChestOpenReceived(IList<GameThingInfo> rewards)
    {

    }

}
