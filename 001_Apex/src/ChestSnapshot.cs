/*
 * Runs the chest screen for the local player: it turns chest definitions into display data, opens
 * chests and buys keys. It is a lazily created singleton that caches the local player when it is
 * built. OpenChests spends keys locally unless the open is free, records the chest id and sends
 * the request. The server's reply arrives through ItemMgr.onChestOpenReceived, and the handler
 * pairs it with that recorded id before raising openChestsCompleted. PurchaseKey takes gems and
 * adds keys locally, sends the purchase and raises purchaseKeyCompleted, or opens a gem-recharge
 * prompt when gems run short.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using net.velmevel.proto;

public partial class ChestSnapshot : IChestInfoProvider
{
    /// <summary>
    /// Created on the first read of Instance and reused after that.
    /// </summary>
    private static ChestSnapshot _instance;

    public event Action<bool, UIChestInfo, IList<UIChestItemInfo>> openChestsCompleted
    {
        add { _openChestsCompleted += value; }
        remove { _openChestsCompleted -= value; }
    }

    public event Action<bool, UIChestInfo> purchaseKeyCompleted
    {
        add { _purchaseKeyCompleted += value; }
        remove { _purchaseKeyCompleted -= value; }
    }

    /// <summary>
    /// The local player as it was when this object was built; key counts, gems and key spending all
    /// go through it.
    /// </summary>
    private Player _players;
    /// <summary>
    /// The chest id from the latest OpenChests call, read when the open reply arrives. It stays
    /// empty until the first open, and a second open before the first reply replaces it.
    /// </summary>
    private string _openingChestId;

    /// <summary>
    /// Both backing delegates start as no-op lambdas, so they can be invoked without null checks
    /// even when no one has subscribed.
    /// </summary>
    private Action<bool, UIChestInfo, IList<UIChestItemInfo>> _openChestsCompleted;
    private Action<bool, UIChestInfo> _purchaseKeyCompleted;

    public ChestSnapshot()
    {
        _openingChestId = string.Empty;

        _openChestsCompleted = (success, chest, items) => { };
        _purchaseKeyCompleted = (success, chest) => { };
        
        // The player is fetched once here, so every later key and gem change uses this cached
        // reference.
        _players = PlayerMgr.Instance.GetLocalPlayer();
        // Subscribes to chest-open replies for this object's lifetime; nothing in this class
        // unsubscribes.
        ItemMgr.onChestOpenReceived += OnChestOpenReceived;
    }

    public static ChestSnapshot Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new ChestSnapshot();
            }

            return _instance;
        }
    }

    /// <summary>
    /// Free opens unlock only when the named tutorial lesson and the configured campaign are both
    /// finished. The campaign id comes from configuration and falls back to an empty string.
    /// </summary>
    public static bool IsFreeUnlocked()
    {
        return TutorialMgr.Instance.IsLessonCompleted("T_01_Lesson_13") && CampaignMgr.Instance.IsCampaignFinished(GameCore.Configuration.Get("FreeChestCampaignId", String.Empty));
    }

    public bool IsFreeLocked
    {
        get { return !IsFreeUnlocked(); }
    }

    /// <summary>
    /// An unknown hero id returns before any dialog opens. Quality is fixed at 1 and the star count
    /// comes from the hero's default rating, which also picks the model.
    /// </summary>
    public static void NotifyNewHeroGet(string heroId, bool relic)
    {
        HeroDef hero = HeroMgr.GetDef(heroId);
        if (hero == null) return;

        var info = new UIHeroSummonedInfo();
        info.id = heroId;
        info.name = hero.DisplayName;
        info.unitType = hero.type;
        info.quality = 1;
        info.star = hero.defaultStarRating;
        if (hero != null)
            info.model = hero.GetModel(info.star);
        info.statue = true;
        info.chestDelay = true;
        info.chestRelic = relic;

        GameUI.OpenDialog("HeroInfoDialog", info, "summon.sound");
    }

    public void ChestGetNewHero(string heroId, bool relic)
    {
        NotifyNewHeroGet(heroId, relic);
    }


    /// <summary>
    /// Runs when the server reports a chest open. The reported things are converted for display,
    /// and the chest shown is whichever one _openingChestId names at that moment.
    /// </summary>
    void OnChestOpenReceived(IList<GameThingInfo> data)
    {
        var things = GetChestItems(data);
        _openChestsCompleted(true, ToUIChestInfo(ItemMgr.GetChestInfo(_openingChestId)), things);
    }

    /// <summary>
    /// Returns null for a null definition. Key fields are filled only when the chest has a key
    /// item; otherwise they are zeroed and chestUid and canFree keep their defaults.
    /// </summary>
    private UIChestInfo ToUIChestInfo(ResChestInfo chestInfo)
    {
        if (chestInfo == null)
        {
            return null;
        }

        UIChestInfo res = new UIChestInfo();
        res.id = chestInfo.id;
        res.name = chestInfo.locKey;
        res.icon = chestInfo.icon;
        res.tip = chestInfo.locTipKey;
        if (string.IsNullOrEmpty(chestInfo.keyItemId))
        {
            res.keyPrice = 0;
            res.keyCount = 0;
            res.keyIcon = string.Empty;
            res.keyName = string.Empty;
            res.nextFree = 0L;
        }
        else
        {
            ItemDef itemRes = ItemMgr.GetInfo(chestInfo.keyItemId);
            var keyItem = _players.GetItem(chestInfo.keyItemId);
            res.keyPrice = chestInfo.keyValue;
            // A player who owns none of the key gets a count of 0 instead of a null lookup.
            res.keyCount = keyItem == null ? 0 : keyItem.number;
            res.keyIcon = itemRes.icon;
            res.keyName = itemRes.name;
            // Strips "Chest" and "INFO/ITEM_KEY" from the key item id to leave a short chest tag.
            res.chestUid = itemRes.id.Replace("Chest", string.Empty).Replace("INFO/ITEM_KEY", string.Empty);

            var player = PlayerMgr.Instance.GetLocalPlayer();
            // Reads the per-tier free timer through GetNextFreeMs, which maps the key item id to
            // the silver, gold or bronze field.
            res.nextFree = GetNextFreeMs(itemRes.id);
            res.canFree = !IsFreeLocked;
        }

        // Every chest offers a batch of 10, whatever its definition holds.
        res.batchCount = 10;

        return res;
    }

    public IList<UIChestInfo> GetChests()
    {
        List<UIChestInfo> result = new List<UIChestInfo>();
        foreach (ResChestInfo chestInfo in ItemMgr.GetAllChestInfo())
        {
            result.Add(ToUIChestInfo(chestInfo));
        }
        return result;
    }

    /// <summary>
    /// The things a chest gave, as items to show; a hero is marked for the chest-open screen to
    /// announce.
    /// </summary>
    public static IList<UIChestItemInfo> GetChestItems(IList<GameThingInfo> data)
    {
        // Null input gives an empty list, not null.
        List<UIChestItemInfo> items = new List<UIChestItemInfo>();
        if (data != null)
        {
            foreach (GameThingInfo thing in data)
            {
                UIChestItemInfo item = new UIChestItemInfo();
                SnapshotUtility.GtToCombatReward(thing, item);
                item.IsDisplayHero = item.itemType == UIItemType.Hero;
                items.Add(item);
            }
        }
        return items;
    }

    /// <summary>
    /// Strips "Chest" and "INFO/ITEM_KEY" and lowercases the rest to choose a timer. For example,
    /// "GoldChest" becomes "gold" and reads nextFreeGolden. Any id that matches no tier returns 0.
    /// </summary>
    public static long GetNextFreeMs(string keyId)
    {
        var player = PlayerMgr.Instance.GetLocalPlayer();
        long res = 0;

        var id = keyId.Replace("Chest", string.Empty).Replace("INFO/ITEM_KEY", string.Empty).ToLower();

        switch (id)
        {
            case "silver":
                res = player.freeChest.nextFreeSilver;
                break;
            case "gold":
                res = player.freeChest.nextFreeGolden;
                break;
            case "bronze":
                res = player.freeChest.nextFreeBronze;
                break;
        }

        return res;
    }

    /// <summary>
    /// Returns false without sending anything when the chest is unknown or too few keys are owned.
    /// Otherwise it records the chest and sends the open request.
    /// </summary>
    public bool OpenChests(string chestId, int batchCount)
    {
        var chestInfo = ItemMgr.GetChestInfo(chestId);
        if (chestInfo == null)
        {
            Debug.LogError("open chest chestId error, id=" + chestId);
            return false;
        }

        var nextFreeDateTime = OUtility.MsToLocalTime(GetNextFreeMs(chestInfo.keyItemId));
        var now = OUtility.Now;
        var wait = (nextFreeDateTime - now).TotalSeconds;
        // An open is free only when free opens are unlocked, the timer has passed and at most one
        // chest is opened. A batch of 10, for example, always needs 10 keys.
        bool free = !IsFreeLocked && wait <= 0 && batchCount <= 1;

        if (!free)
        {
            // A chest with no key item is sent as a non-free open with nothing spent locally.
            if (!string.IsNullOrEmpty(chestInfo.keyItemId))
            {
                var keyItem = _players.GetItem(chestInfo.keyItemId);
                if (keyItem == null || keyItem.number < batchCount)
                {
                    Debug.LogError("open chest key not enough, keyId=" + chestInfo.keyItemId);
                    return false;
                }

                // Keys are taken from the local copy before the request is sent, and the use-item
                // event reports the same count.
                _players.ModItem(chestInfo.keyItemId, -batchCount);

                EventTriggerMgr.Instance.NotifyGameEventTrigger(GameEventType.GAME_EVENT_TYPE_USEITEM, chestInfo.keyItemId, batchCount);
            }
        } 

        // Must be set before the request goes out, because the reply handler reads it to name the
        // chest.
        _openingChestId = chestId;
        ItemMessage.SendChestOpenReq(chestId, batchCount, free);
        return true;
    }

    /// <summary>
    /// Opens the gem shop only when the player confirms the recharge prompt.
    /// </summary>
    void OnRechargeSelected(bool confirmed)
    {
        if (confirmed)
            PremiumShopMgr.Instance.OpenShop("pg_gems", "KeyStore");
    }

    /// <summary>
    /// Unknown chests and chests without a key item are logged and ignored, and no completion event
    /// fires for them.
    /// </summary>
    public void PurchaseKey(string chestId, int keyCount)
    {
        var chestInfo = ItemMgr.GetChestInfo(chestId);
        if (chestInfo == null)
        {
            Debug.LogError("open chest chestId error, id=" + chestId);
            return;
        }

        if (string.IsNullOrEmpty(chestInfo.keyItemId))
        {
            Debug.LogError("purchase key key item error, chestId=" + chestId);
            return;
        }

        // The total gem cost. For example, a keyValue of 5 and 3 keys costs 15 gems.
        var price = chestInfo.keyValue * keyCount;

        if (_players.gemCurrency < price)
        {
            var rechargePrompt = new UIResourceRechargeInfo();
            rechargePrompt.FunCallback += OnRechargeSelected;
            // Closes any open recharge dialog first, so the new prompt replaces it instead of
            // stacking on top.
            GameUI.CloseDialog("ResourceRecharge");
            rechargePrompt.desc = string.Format(UIUtility.GetLocal("PROMPT/CHEST_OPEN_NO_GEM", false), UIUtility.GetLocal("INFO/RESOURCE/GEMS", false));
            GameUI.OpenDialog("ResourceRecharge", rechargePrompt, "KeyStore");
        }
        else
        {
            // Gems and keys change locally before the server is told, so the completion event sees
            // the new key count.
            _players.gemCurrency -= price;
            _players.ModItem(chestInfo.keyItemId, keyCount);

            ItemMessage.SendChestBuyKey(chestId, keyCount);

            EventTriggerMgr.Instance.NotifyGameEventTrigger(GameEventType.GAME_EVENT_TYPE_GETITEM, chestInfo.keyItemId, keyCount);

            _purchaseKeyCompleted(true, ToUIChestInfo(ItemMgr.GetChestInfo(chestId)));
        }
    }

    /// <summary>
    /// Leaves the chest screen, marks the tutorial as being back in the manor and refreshes the
    /// free-chest HUD.
    /// </summary>
    public void TurnBack()
    {
        ClientContext.Instance.SwitchOutParam("stage", true, "backState", "screen_rewards_chest_btn_back");
        TutorialMgr.Instance.SetEventCondition(TutorialEventCondition.In_Manor);

        ManorMgr.Instance.UpdateFreeChestHud();

    }

    public void ToKeyStore()
    {
        // The key store package id comes from configuration. If no package matches it, nothing
        // opens.
        string storeId = GameCore.Configuration.Get("KeyStoreList", string.Empty);
        var package = PremiumShopMgr.Instance.GetPremiumPackage(storeId);
        if (package == null)
        {
            return;
        }

        PremiumShopMgr.Instance.PreSetOpenPackage(storeId);
        PremiumShopMgr.Instance.OpenShop(package.category, string.Empty);
    }

    /// <summary>
    /// Checks only the tier's timer. Unlike OpenChests, it ignores the free-open unlock and the
    /// batch size.
    /// </summary>
    public bool CanDoFreeOpen(string id)
    {
        var nextFreeDateTime = OUtility.MsToLocalTime(GetNextFreeMs(id));
        var now = OUtility.Now;
        var wait = (nextFreeDateTime - now).TotalSeconds;
        bool free = wait <= 0;
        return free;
    }

    public void ExitChestOpen()
    {
        GameUI.SwitchScreen("Chest", true, null, "screen_rewards_chest_btn_back");
    }

}
