/*
 * Serves inventory screens for the local player: item lists, item details, craft counts, and
 * selling, using, equipping and crafting items. It is a lazily created singleton bound to the
 * player found on first access. It subscribes to that player's item changes to drop stale used-by
 * entries and to pass every change on through onInventoryItemChanged. Detail pages read two
 * bounded caches, one for heroes using an item and one for campaigns dropping it, and each is
 * emptied whole when it grows past its limit. The sell, use, equip and craft actions change the
 * local player first and then send the matching request.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using net.velmevel.proto;

public class ItemsSnapshot : IInventoryInfoProvider, IInventoryManagerInfo, IDisableObfuscation
{
    /// <summary>
    /// Item tag value for runes.
    /// </summary>
    public const string RUNE_ITEM_TAG = "Rune";
    /// <summary>
    /// An id containing this text names a rune, with the serial number after it.
    /// </summary>
    const string RUNE_URL_PREFIX = "rune_";
    /// <summary>
    /// The used-by cache is cleared once it holds more than this many items.
    /// </summary>
    const int MAX_INVENTORY_DETAIL_COUNT = 30;
    /// <summary>
    /// The item-source cache is cleared once it holds more than this many items.
    /// </summary>
    const int MAX_ITEM_LINK_CACHE_COUNT = 20;

    #region Events

    public event Action<string> onInventoryItemChanged
    {
        add { _onInventoryItemChanged += value; }
        remove { _onInventoryItemChanged -= value; }
    }

    #endregion
    private Player _player;
    private RuneSnapshot _runeInfoProvider;
    private static ItemsSnapshot _instance;
    private UIInventoryItemSorter _sorter;
    /// <summary>
    /// Keyed by item id: the heroes whose equipment slots hold that item. An entry is removed when
    /// that item's count changes.
    /// </summary>
    private Dictionary<string, List<UIInventoryItemDetailUsedBy>> _usedByCache;
    /// <summary>
    /// Keyed by item id: the campaigns that drop that item. This cache is emptied only through
    /// ClearItemsFromsCache or the size limit.
    /// </summary>
    private Dictionary<string, List<UIInventoryItemDetailFrom> > _itemLinkCache;

    /// <summary>
    /// Starts as a no-op lambda so change notifications can be invoked without a null check.
    /// </summary>
    private Action<string> _onInventoryItemChanged;
    
    /// <summary>
    /// Private, so instances come only from Instance. The player's item-change event is hooked here
    /// for the object's lifetime.
    /// </summary>
    private ItemsSnapshot(Player player)
    {
        _sorter = new UIInventoryItemSorter(true);
        _usedByCache = new Dictionary<string,List<UIInventoryItemDetailUsedBy>>();
        _itemLinkCache = new Dictionary<string, List<UIInventoryItemDetailFrom>>();

        _onInventoryItemChanged = (thing) => { };
        _player = player;
        _player.OnPlayerItemChanged += ItemChangedData;
    }

    public static ItemsSnapshot Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new ItemsSnapshot(PlayerMgr.Instance.GetLocalPlayer());
            }
            return _instance;
        }
    }

    public void Close()
    {
        ClientContext.Instance.SwitchOutParam("BI", "screen_inventory_btn_back");
    }

    /// <summary>
    /// An empty or null tag lists every category. Items whose definition is missing are logged and
    /// skipped, and so are items with categoryUI 0. A list of two or more entries is sorted with
    /// the shared sorter.
    /// </summary>
    public ICollection<UIInventoryItemInfo> GetInventoryItems(string tag)
    {
        var list = new List<UIInventoryItemInfo>();

        foreach (var item in _player.Items)
        {
            var info = ItemMgr.GetInfo(item.name);
            if (info == null)
            {
                Debug.Log("player with invalid item id=" + item.name);
                continue;
            }

            // Drops items that have a tag filter and don't match it, and items that belong to no
            // UI category.
            if ((!string.IsNullOrEmpty(tag) && info.tag != tag) || info.categoryUI == 0) continue;
   
           UIInventoryItemInfo res;
            // Stones use the subtype so the hero's type and portrait can be shown. The portrait is
            // set before the shared fields, so it wins over the item icon.
            if (info.IsStone)
            {
                var stoneInfo = new UIInventoryItemInfoStone();
                stoneInfo.unit = new UIInventoryItemInfoStoneSpecific();
                HeroDef hero = info.StoneHero;
                if (hero != null)
                {
                    stoneInfo.unit.unitType = hero.type;
                    stoneInfo.icon = hero.portrait;
                }
                res = stoneInfo;
            }
            else
            {
                res = new UIInventoryItemInfo();
            }

            SetItemInfoCommon(res, item, info);

            list.Add(res);
        }

        if (list.Count > 1)
        {
            list.Sort(_sorter);
        }

        return list;
    }

    /// <summary>
    /// Fills fields common to every entry from the owned item and its definition. The icon is taken
    /// from the definition only when none is set yet.
    /// </summary>
    void SetItemInfoCommon(UIInventoryItemInfo info, PropertyItem item, ItemDef resInfo)
    {
        info.id = item.name;
        info.quantity = item.number;
        if (string.IsNullOrEmpty(info.icon))
        {
            info.icon = resInfo.icon;
        }
        info.colorRank = resInfo.colorRank;
        info.level = resInfo.level;
        info.name = resInfo.name;
        info.category = resInfo.categoryUI;
        info.isFragment = resInfo.IsFragment;
    }

    /// <summary>
    /// Null or empty ids give null. Ids containing the rune prefix are read as rune serials, and
    /// all other ids as item definitions. An item that isn't owned still gets a page with quantity
    /// 0.
    /// </summary>
    public UIInventoryItemDetail GetInventoryItemDetail(string id)
    {
        if (string.IsNullOrEmpty(id)) return null;

        UIInventoryItemDetail obj = null;

        // Contains matches the prefix anywhere in the id, not only at its start.
        if (!id.Contains(RUNE_URL_PREFIX))
        {
            var item = _player.GetItem(id);
            var info = ItemMgr.GetInfo(id);
            if (info == null)
            {
                return null;
            }
            var isEquipment = false;

            // Stones get the hero's portrait and type. Ingredients get the equipment page and a
            // used-by list. All other tags get the plain detail.
            switch (info.tag)
            {
                case "Stone":
                    var stoneDetail = new UIInventoryItemDetailStone();
                    var heroId = ItemMgr.GetStonesHeroId(id);
                    var hero = HeroMgr.GetDef(heroId);
                    stoneDetail.unit = new UIInventoryItemInfoStoneSpecific();
                    if (hero != null)
                    {
                        stoneDetail.unit.unitType = hero.type;
                        stoneDetail.icon = hero.portrait;
                    }

                    isEquipment = false;

                    obj = stoneDetail;
                    break;
                case "Ingredient":
                    obj = new UIInventoryItemDetailEquip();

                    isEquipment = true;
                    break;
                default:
                    obj = new UIInventoryItemDetail();
                    break;
            }

            obj.level = info.level;
            obj.quantity = item == null ? 0 : item.number;
            obj.id = id;
            // Selecting a source link on the page leads to GoToItemLink.
            obj.onLinkSelected += GoToItemLink;

            obj.colorRank = info.colorRank;
            obj.isFragment = info.IsFragment;
            if (string.IsNullOrEmpty(obj.icon))
            {
                obj.icon = info.icon;
            }

            obj.price = info.value;
            obj.quantityMax = 999;
            obj.name = info.name;
            obj.shortDescription = info.shortDesc;
            obj.longDescription = info.longDesc;
            obj.shardItemId = info.shard;
            obj.shardReqCount = info.shardReq;

            // Both craft flags are computed only for craftable items; the recursive count and the
            // direct-shard count can differ.
            if (info.IsCraftable())
            {
                obj.isCraftable = true;
                obj.canCrafable = CanCraft(info.id, _player) > 0;
                obj.canDirectCrafable = CanDirectCraft(info.id, _player) > 0;
            }

            obj.froms = GetItemFroms(id);

            if(isEquipment)
            {
                obj.usedBys = GetitemUseBy(id);
            }

        }
        else
        {
            // The text after the prefix must parse as an integer, or Int32.Parse throws.
            var info = _player.GetRune(Int32.Parse(id.Replace(RUNE_URL_PREFIX, string.Empty)));
            if (info == null)
            {
                return null;
            }
            var rune = RuneMgr.GetSetDef(info.setSerial);
            // A rune page shows fixed values of one item, price 100 and no crafting, and takes its
            // text from the rune set definition.
            obj = new UIInventoryItemDetail
            {
                quantity = 1,
                quantityMax = 1,
                price = 100,
                name = rune.name,
                shortDescription = rune.shortDesc,
                longDescription = rune.longDesc,
                shardItemId = string.Empty,
                shardReqCount = 0,
                isCraftable = false
            };
        }

        return obj;
    }

    /// <summary>
    /// Counts how many of the item could be had. With self set, owned copies count too. For a
    /// craftable item, the craftable amount of its shard is divided by shardReq, recursing down the
    /// shard chain. Example: A needs 10 of B, B needs 5 of C, and the player owns 3 B and 40 C. B
    /// gives 3 + 40/5 = 11, so A gives 11/10 = 1.
    /// </summary>
    public int CanCraft(string itemId, Player owner, bool self = false)
    {
        int res = 0;
        ItemDef itemInfo = ItemMgr.GetInfo(itemId);
        if (itemInfo == null || owner == null)
        {
            return 0;
        }

        if (self)
        {
            PropertyItem item = owner.GetItem(itemId);
            if (item != null)
            {
                res += item.number;
            }
        }

        if (itemInfo.IsCraftable())
        {
            // Integer division drops leftover shards.
            res += CanCraft(itemInfo.shard, owner, true) / itemInfo.shardReq;
        }

        return res;
    }

    /// <summary>
    /// Like CanCraft, but only shards already owned count, with no crafting of shards. Example: 25
    /// shards with shardReq 10 gives 2.
    /// </summary>
    public int CanDirectCraft(string itemId, Player owner, bool self = false)
    {
        int res = 0;
        ItemDef itemInfo = ItemMgr.GetInfo(itemId);
        if (itemInfo == null || owner == null)
        {
            return 0;
        }

        if (self)
        {
            PropertyItem item = owner.GetItem(itemId);
            if (item != null)
            {
                res += item.number;
            }
        }

        if (itemInfo.IsCraftable() && owner.GetItem(itemInfo.shard) != null)
        {
            res += owner.GetItem(itemInfo.shard).number / itemInfo.shardReq;
        }

        return res;
    }


    /// <summary>
    /// Builds the list once per item and then serves it from the cache until the item's count
    /// changes or the cache is cleared.
    /// </summary>
    IList<UIInventoryItemDetailUsedBy> GetitemUseBy(string itemId)
    {
        if (!_usedByCache.ContainsKey(itemId))
        {
            // Clears only once more than the limit exist, so the cache can reach one over the
            // limit before emptying.
            if (_usedByCache.Count > MAX_INVENTORY_DETAIL_COUNT)
            {
                _usedByCache.Clear();
            }
            _usedByCache[itemId] = new List<UIInventoryItemDetailUsedBy>();

            var heroMgr = PlayerMgr.Instance.GetLocalPlayer().HeroMgr;
            foreach (var hero in heroMgr.ReadyHeroes)
            {
                var color = HeroMgr.GetHeroColorRank(hero);

                // Slots are numbered from 1 up to the configured slot count. A configured count of
                // 0 makes every list empty.
                for (int i = 1; i <= GameCore.Configuration.GetInt("HeroSlotNumber", 0); i++)
                {
                    var slotItem = color.Slots(i).item;
                    if (slotItem == itemId)
                    {
                        var usedBy = new UIInventoryItemDetailUsedBy();
                        usedBy.icon = hero.Def.portrait;
                        usedBy.quality = color.colorRank;
                        usedBy.unitType = hero.Def.type;

                        _usedByCache[itemId].Add(usedBy);

                        // Each hero is listed at most once, even if the item sits in several of
                        // its slots.
                        break;
                    }
                }
            }
        }
        return _usedByCache[itemId];
    }

    public void ClearItemsFromsCache()
    {
        _itemLinkCache.Clear();
    }
    /// <summary>
    /// A null link list returns null and caches nothing, so the lookup runs again next time.
    /// </summary>
    IList<UIInventoryItemDetailFrom> GetItemFroms(string itemId)
    {
        if (!_itemLinkCache.ContainsKey(itemId))
        {
            if (_itemLinkCache.Count > MAX_ITEM_LINK_CACHE_COUNT)
            {
                _itemLinkCache.Clear();
            }

            IList<ItemLinkInfo> links = CampaignMgr.GetItemLinks(itemId);
            if (links == null)
            {
                return null;
            }
            var raws = new List<ResCampaignInfo>();
            foreach (ItemLinkInfo item in links)
            {
                ResCampaignInfo campaign = CampaignMgr.Instance.GetResCampaignInfo(item.node);
                // Hell and Raids campaigns are never offered as sources.
                if (campaign == null || campaign.difficulty == CampaignDifficulty.CampaignDifficultyHell || campaign.difficulty == CampaignDifficulty.CampaignDifficultyRaids)
                {
                    continue;
                }
                // The drop rate is stored on the campaign object itself so it travels with that
                // object through the sort below.
                campaign.temp = item.rate;
                raws.Add(campaign);
            }
            // Uses the campaign type's own ordering.
            raws.Sort();

            var list = new List<UIInventoryItemDetailFrom>();
            foreach (ResCampaignInfo resCampaignInfo in raws)
            {
                var item = new UIInventoryItemDetailFrom();
                item.link = resCampaignInfo.uniqueName;
                ResChapterInfo info = CampaignMgr.GetChapterInfo(resCampaignInfo.chapter);
                if (info != null)
                {
                    item.icon = info.icon;
                }
                item.dropRateDesc = SnapshotUtility.GetCampaignDropRateLocTag(resCampaignInfo.temp);
                item.campaignNo = resCampaignInfo.numstr;
                // Only campaigns the player can enter are linkable. A raid is offered only when
                // the recorded score is worth three stars.
                item.linkable = CampaignMgr.Instance.CanDoCampaign(resCampaignInfo.uniqueName);
                if(item.linkable)
                {
                    var record = CampaignMgr.Instance.GetRecord(resCampaignInfo.uniqueName);
                    item.raidable = record!=null && PlayerMgr.CalcScoreStar(record.score) == 3;
                }
                // Shows the localized campaign name followed by the difficulty enum name with its
                // CampaignDifficulty prefix removed.
                item.description = UIUtility.GetLocal(resCampaignInfo.DisplayName, false) + " (" + resCampaignInfo.difficulty.ToString().Replace("CampaignDifficulty", string.Empty) + ")";
                list.Add(item);
                // The raid handler is attached after the entry is added to the list; the same
                // object is in the list, so this still takes effect.
                item.raidCampaign += CampaignMgr.Instance.RaidCampaign;
            }

            _itemLinkCache[itemId] = list;
        }

        return _itemLinkCache[itemId];
    }

    /// <summary>
    /// A campaign the player can't enter yet, or one that doesn't exist, shows an error message and
    /// goes nowhere.
    /// </summary>
    public void GoToItemLink(string linkStr)
    {
        if (!CampaignMgr.Instance.CanDoCampaign(linkStr))
        {
            GameUI.Message(UIUtility.GetLocal("ERROR/" + ErrorCode.CAMPAIGN_PRE_NODE_NOT_ALLOW, false), GameUI.MessageType.Error);
            return;
        }

        ResCampaignInfo info = CampaignMgr.Instance.GetResCampaignInfo(linkStr);
        if (info == null)
        {
            GameUI.Message(UIUtility.GetLocal("ERROR/" + ErrorCode.CAMPAIGN_NOT_EXIST, false), GameUI.MessageType.Error);
            return;
        }

        // Adds the BackItemLink state before switching into the campaign.
        PlayerSnapshot.states.Add("BackItemLink");
        ClientContext.Instance.SwitchIn(ContextNodeType.CampaignNode,
            new object[] {
				"EnterCampaign", info,
				"IsThread", true
			});
    }



    /// <summary>
    /// An id that isn't an owned item is tried as a rune serial. A non-numeric id then makes
    /// Int32.Parse throw.
    /// </summary>
    public bool SellInventoryItem(string id, int count)
    {
        var item = _player.GetItem(id);
        if (item == null)
        {
            // check for rune
            int serial = Int32.Parse(id);
            var rune = _player.GetRune(serial);
            if (rune == null)
            {
                return false;
            }

            // Selling a rune removes it but adds no gold locally, and the request still sends the
            // given count.
            _player.RemoveRune(serial);
        }
        else
        {
            if (item.number < count)
            {
                return false;
            }

            ItemDef info = ItemMgr.GetInfo(id);
            if (info == null)
            {
                return false;
            }

            _player.ModItem(id, -count);
            // Gold equals the item value times the count. For example, a value of 50 and 3 items
            // gives 150.
            _player.AddResource(ResourceType.ResGoldCurrency, info.value * count, false);
        }

        ItemMessage.SendSellReq(id, count);
        return true;
    }

    /// <summary>
    /// Uses one experience item on one hero. It returns false for an unknown item, an empty target,
    /// no copies owned or a hero already at the cap. A missing hero or hero definition is only
    /// logged, and the method still returns true.
    /// </summary>
    public bool UseInventoryItem(string id, string target)
    {
        var itemInfo = ItemMgr.GetInfo(id);
        if (itemInfo == null || string.IsNullOrEmpty(target))
        {
            return false;
        }
        var ownedItem = _player.GetItem(id);
        if (ownedItem == null || ownedItem.number < 1)
        {
            return false;
        }

        var raw = new HeroExpSource();
        raw.type = HeroGetExpSourceType.ExpSourceItem;
        raw.exp = itemInfo.exp;
        raw.itemId = id;
        raw.itemCount = 1;

        HeroMgr heroMgr = _player.HeroMgr;
        Hero hero = heroMgr.GetHero(target, false);
        int max = 0;
        if (hero != null)
        {
            var clone = new Hero(hero.info);// copy data
            var def = HeroMgr.GetDef(clone.info.id);
            if (def != null)
            {
                Debug.Log("hero before use exp item "+clone.info.exp+" in level "+clone.info.level);
                // Below player level 99, the cap is one short of the total xp for the next player
                // level, which keeps the hero below that level. From 99 up, the cap is the total
                // xp for level 99.
                if (_player.level < 99)
                {
                    max = HeroMgr.GetTotalXpFromLevel(_player.level + 1) - 1;
                }
                else
                {
                    max = HeroMgr.GetTotalXpFromLevel(99);
                }
                
                if (clone.info.exp >= max)
                {
                    GameUI.Message(UIUtility.GetLocal("ERROR/HERO_REACH_MAX_LEVEL", false), GameUI.MessageType.Warning);
                    return false;
                }

                // The item is spent before the xp is applied. Any xp beyond the cap is lost.
                _player.ModItem(id, -1);
                clone.info.exp = Mathf.Clamp(clone.info.exp + itemInfo.exp, 0, max);
                clone.info.level = HeroMgr.GetLevelFromTotalXp(clone.info.exp);
                // The LevelUp tag is passed only when the new level is above the hero's current
                // one.
                if (clone.info.level > hero.info.level)
                {
                    heroMgr.UpdateHero(clone, "LevelUp");
                }
                else
                {
                    heroMgr.UpdateHero(clone, string.Empty);
                }

				Debug.Log("hero after use exp item "+clone.info.exp+" in level "+clone.info.level);
				
                HeroMessage.SendGetExp(target, raw.exp, clone.info.level, new[] { raw });
			}
			else
			{
				Debug.LogError("error when item give hero exp : hero def or xpInfo not exist " + target);
			}			
        }
        else
        {
			Debug.LogError("error when item give hero exp : hero not exist " + target);
        }
        return true;
    }

    /// <summary>
    /// slotIndex counts from zero, and the ingredient and the request both store it plus one. Fails
    /// if the hero is missing or the item isn't owned.
    /// </summary>
    public bool EquipInventoryItem(string id, string target, int slotIndex)
    {
        HeroMgr heroMgr = _player.HeroMgr;
        Hero hero = heroMgr.GetHero(target, false);
        if (hero == null)
        {
            return false;
        }
        PropertyItem item = _player.GetItem(id);
        if (item == null || item.number < 1)
        {
            return false;
        }

        _player.ModItem(id, -1);
        var newHero = new Hero(hero.info);
        var ing = new HeroIngredient();
        ing.item = id;
        ing.slot = slotIndex + 1;
        newHero.info.ingredients.Add(ing);

        heroMgr.UpdateHero(newHero, "UseEquip", ing);

        HeroMessage.SendUseIngredientReq(target, id, (slotIndex + 1));

        return true;
    }

    /// <summary>
    /// Crafts one item from owned shards only, spending shardReq of them. Fails on an unknown item,
    /// an item with no shard, or too few shards.
    /// </summary>
    public bool CraftInventoryItem(string id)
    {
        var itemDef = ItemMgr.GetInfo(id);
        if (itemDef == null || string.IsNullOrEmpty(itemDef.shard))
        {
            return false;
        }

        var shardItem = _player.GetItem(itemDef.shard);
        if (shardItem == null || shardItem.number < itemDef.shardReq)
        {
            return false;
        }
        
        _player.ModItem(shardItem.name, -itemDef.shardReq);
        _player.ModItem(id, 1);

        ItemMessage.SendCombineReq(id);

        return true;
    }

    public bool IsPromotionLocked
    {
        get { return !CampaignMgr.Instance.IsCampaignFinished(GameCore.Configuration.Get("PromotionUnlockPveId", string.Empty)); }
    }

	/// <summary>
	/// Only a count change drops the used-by cache entry. Every event is still passed on to
	/// listeners.
	/// </summary>
	void ItemChangedData(string thing, Player.ItemEvent ev)
	{
        if (ev == Player.ItemEvent.CountChanged && thing != null && _usedByCache.ContainsKey(thing))
        {
            _usedByCache.Remove(thing);
        }
		_onInventoryItemChanged(thing);
	}
    /// <summary>
    /// Created on first read, with the same player and a null second argument.
    /// </summary>
    public IRuneInfoProvider runeInfoProvider
    {
        get
        {
            if (_runeInfoProvider == null)
            {
                _runeInfoProvider = new RuneSnapshot(_player, null);
            }
            return _runeInfoProvider;
        }
    }
}
