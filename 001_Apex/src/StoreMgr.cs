/*
 * Runs merchants and stores. Static Init reads per-store settings from the "StoreInfo" sheet into
 * ResStoreInfo entries and manual refresh costs from the global config. Server Store data goes
 * into UpdateStore: time merchants are cached in merchantList, and their arrival or departure
 * spawns or removes a MerchantSelectHelper on the shop building. If the store UI opened by
 * OpenStore shows that store, it also fills the shared UIStoreInfo. Item and refresh clicks in
 * that UI become server requests for activeStore. In manor mode, Update checks the two scheduled
 * merchants every 60 real seconds and requests a store update when one is inside its stay window.
 */
using I2.Loc;
using net.velmevel.proto;
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A time of day parsed from an "HHMM" sheet token; "0830" gives hour 8, minute 30.
/// </summary>
public class TimeSetting
{
	public int hour;
	public int minute;
}

/// <summary>
/// One row of the StoreInfo sheet, keyed by storeName.
/// </summary>
public class ResStoreInfo
{
	public List<TimeSetting> autoRefreshTime;
	public List<TimeSetting> arriveTime;
	/// <summary>
	/// triggerCD and triggerChance must both be above zero for IsTriggerMerchant.
	/// </summary>
	public int triggerCD;
	public int triggerChance;
	public int unlockLevel;
	public bool autoRefreshable;
	public bool manualRefreshable;
	/// <summary>
	/// Seconds a time merchant stays after its auto-refresh time; any value above zero makes the
	/// store a time merchant.
	/// </summary>
	public int keepTime;
	public string prefab; // store prefab
	public string merchantPrefab;  // merchant prefab
	public string storeName;
    public string soundAction;

	public bool IsTriggerMerchant()
	{
		return triggerCD > 0 && triggerChance > 0;
	}

	public bool IsTimeMerchant()
	{
		return keepTime > 0;
	}

	public bool IsAirship()
	{
		// Any non-empty prefab counts as an airship.
		return !string.IsNullOrEmpty(prefab);
	}
}

// Store Manager for Merchant event
public class StoreMgr : MonoBehaviour, IDisableObfuscation
{  
	/// <summary>
	/// Real-time seconds between scheduled-merchant checks in Update.
	/// </summary>
	private const float UPDATE_INTERVAL = 60.0f;

    public const string S_SCHEDULED_MERCHANT1_NAME = "ScheduledMerchant1";
    public const string S_SCHEDULED_MERCHANT2_NAME = "ScheduledMerchant2";
    public const string S_PVE_MERCHANT_NAME = "CampaignTriggerMerchant";
	public const string S_ROL_MERCHAN_NAME = "RoLTriggerMerchant";
    public const string S_PVP_MERCHAN_NAME = "PvPTriggerMerchant";
    public const string S_PVP_STORE_NAME = "BattleStore";
	public const string ALLIANCE_STORE_NAM = "AllianceStore";
    public const string TOC_STORE_NAME = "ChampionStore";
    // The crusader (TOC) mode redeems its points in the TOC store.
    public const string TAB_EXCHANGE = TOC_STORE_NAME;
    public const string NORMAL_MERCHANT_NAME = "ItemStore";

	/// <summary>
	/// Spawned merchant objects keyed by store name. LoadMerchantObject and DebugFlyMerchant add
	/// entries; MerchantLeave and UpdateTimeMerchant remove them after FlyAway.
	/// </summary>
	public Dictionary<string, MerchantSelectHelper> merchantObjectList = new Dictionary<string, MerchantSelectHelper>();

	/// <summary>
	/// Server data for the store shown in the UI. OpenStore clears it, and UpdateStore sets it only
	/// when the names match; item and refresh clicks are refused while it is null.
	/// </summary>
	Store activeStore = null;
	/// <summary>
	/// Reused while the same store is reopened, so its callbacks are subscribed only once, when a
	/// new info is created.
	/// </summary>
	UIStoreInfo uiStoreInfo = null;
	private static StoreMgr s_instance = null;
	public static StoreMgr Instance
	{
		get
		{
			if (s_instance == null)
			{
				// Adding the component on an active new GameObject runs Awake at once, and Awake
				// assigns s_instance, so the getter returns it.
				new GameObject("StoreMgr", typeof(StoreMgr));
			}
			return s_instance;
		}
	}

	/// <summary>
	/// Filled by Init. Dictionary.Add throws on a repeated name, so a second Init fails at the
	/// first store it re-adds.
	/// </summary>
	public static Dictionary<string, ResStoreInfo> s_resStoreInfos = new Dictionary<string, ResStoreInfo>();
	/// <summary>
	/// Gem or other cost per manual refresh, indexed by how many refreshes were already made.
	/// </summary>
	private static List<int> s_resManualRefreshCosts = new List<int>();
	

	public ResStoreInfo GetResStoreInfo(string name)
	{
		if (s_resStoreInfos.ContainsKey(name))
		{
			return s_resStoreInfos[name];
		}
		return null;
	}

	public int GetResManualRefreshCost(int times)
	{
		// Out-of-range counts use the last entry: with "10;20;50", 1 gives 20, while 5 and -1 give
		// 50. An empty list throws here.
		if (times >= s_resManualRefreshCosts.Count || times < 0)
		{
			return s_resManualRefreshCosts[s_resManualRefreshCosts.Count - 1];
		}
		return s_resManualRefreshCosts[times];
	}

	private static void LoadStoreInfoFromDesignSheets()
	{
		Spreadsheet sheet = new Spreadsheet("StoreInfo");
		foreach (string category in sheet.Categories)
		{
			int rows = sheet.GetNumRows(category);
			for (int row = 0; row < rows; ++row )
			{
				string name = sheet.GetValue(category, "Name", row, string.Empty);
				ResStoreInfo resStore = new ResStoreInfo();

				// Split always returns at least one element, so the Length check passes and the
				// list is always created. Empty tokens are skipped, so an empty cell yields an
				// empty list. The first two characters are the hour and the rest the minute.
				string[] splits = sheet.GetString(category, "Auto Refresh Time", row, string.Empty).Split(';');
				if (splits.Length > 0)
				{
					resStore.autoRefreshTime = new List<TimeSetting>();
					for (int i = 0; i < splits.Length; ++i)
					{
						if (string.IsNullOrEmpty(splits[i]))
						{
							continue;
						}
						TimeSetting time = new TimeSetting();
						time.hour = int.Parse(splits[i].Substring(0,2));
						time.minute = int.Parse(splits[i].Substring(2));
						resStore.autoRefreshTime.Add(time);
					}
				}

				splits = sheet.GetString(category, "Arrive time", row, string.Empty).Split(';');
				if (splits.Length > 0)
				{
					resStore.arriveTime = new List<TimeSetting>();
					for (int i = 0; i < splits.Length; ++i)
					{
						if (string.IsNullOrEmpty(splits[i]))
						{
							continue;
						}
						TimeSetting time = new TimeSetting();
						time.hour = int.Parse(splits[i].Substring(0,2));
						time.minute = int.Parse(splits[i].Substring(2));
						resStore.arriveTime.Add(time);
					}
				}

				// Only the text "true", in any letter case, enables either refresh flag.
				resStore.autoRefreshable = sheet.GetValue(category, "Auto Refreshable", row, "false").ToLower() == "true";
				resStore.manualRefreshable = sheet.GetValue(category, "Manual Refreshable", row, "false").ToLower() == "true";
				resStore.keepTime = sheet.GetInt(category, "Keep Time", row, 0);
				resStore.prefab = sheet.GetValue(category, "Prefab", row, string.Empty);
				resStore.merchantPrefab = sheet.GetValue(category, "Merchant Prefab", row, string.Empty);
				resStore.unlockLevel = sheet.GetInt(category, "Unlock Level", row, 0);
				resStore.triggerCD = sheet.GetInt(category, "Trigger CD", row, 0);
                resStore.triggerChance = sheet.GetInt(category, "Trigger Chance", row, 0);
                resStore.soundAction = sheet.GetValue(category, "Sound Action", row, string.Empty);
				resStore.storeName = name;
				s_resStoreInfos.Add(name, resStore);
			}
		}
	}

	private static void LoadManualRefreshCostFromGlobalConfig()
	{
		// A missing key leaves the cost list empty. int.Parse throws on any non-numeric token,
		// including the empty one that a trailing ";" produces.
		string costStr = GameCore.Configuration.Get("StoreManualRefreshCost", string.Empty);
		if (string.IsNullOrEmpty(costStr))
		{
			return;
		}
		string[] splits = costStr.Split(';');
		for (int i = 0; i < splits.Length; ++i)
		{
			s_resManualRefreshCosts.Add(int.Parse(splits[i]));
		}
	}

	private void Awake()
	{
		s_instance = this;
		UnityEngine.Object.DontDestroyOnLoad(gameObject);	
		
	}

	/// <summary>
	/// Static and independent of the instance. It must run before any store lookup, and only once
	/// (see s_resStoreInfos).
	/// </summary>
	public static void Init()
	{
		LoadStoreInfoFromDesignSheets();
		LoadManualRefreshCostFromGlobalConfig();
	}

	/// <summary>
	/// The realtimeSinceStartup value at which Update checks again; 0 makes the first manor frame
	/// check.
	/// </summary>
	public float updateTime = 0.0f;
    /// <summary>
    /// Limits the scheduled-merchant check to one update request while a merchant is inside its
    /// window. UpdateStore clears it when time-merchant data arrives.
    /// </summary>
    public bool sendMerchantUpdate = false;

	/// <summary>
	/// The latest server Store per name, written by UpdateTimeMerchant.
	/// </summary>
	public Dictionary<string, Store> merchantList = new Dictionary<string, Store>();
	private void Update()
	{
		if (ClientControl.Instance.GameMode == GameMode.GAMEMODE_MANOR)
		{
			// realtimeSinceStartup is not scaled by Time.timeScale. The returned seconds are
			// discarded; the calls are made for the update request they may send.
			float realTime = Time.realtimeSinceStartup;
			if (updateTime <= realTime)
			{
				// check farmerAirship
				GetScheduledMerchantComeInTime(S_SCHEDULED_MERCHANT1_NAME);
                GetScheduledMerchantComeInTime(S_SCHEDULED_MERCHANT2_NAME);
				updateTime = realTime + UPDATE_INTERVAL;
			}

		}
	} 

	public bool IsMerchantWork(Store store)
	{
		if (store != null)
		{
			ResStoreInfo resStore = GetResStoreInfo(store.name);
			if (resStore == null)
            {
                return false;
            }

			if (resStore.IsTimeMerchant())
            {
                // A time merchant is present while fewer than keepTime seconds have passed since
                // store.autoRefreshTime. With keepTime 3600 and a refresh 1200 s ago, this returns
                // true. Because this test runs first, a row that is both time and trigger merchant
                // is judged only by time.
                int seconds = (int)(OUtility.Now - OUtility.MsToLocalTime(store.autoRefreshTime)).TotalSeconds;
                if (seconds < resStore.keepTime)
                {
                    return true;
                }
                return false;
            }

			// A trigger merchant without an assigned slot (negative) is not present. Every other
			// known store counts as present.
			if (resStore.IsTriggerMerchant() && store.merchantSlot < 0)
            {
				Debug.Log(resStore.storeName + " slot index:" + store.merchantSlot);
                return false;
            }

            return true;
		}

		return false;
	}

	/// <summary>
	/// Returns seconds until the next scheduled arrival. It returns 0 if the store is not cached,
	/// not configured, already present, or inside its stay window; in that last case it sends one
	/// update request.
	/// </summary>
	public int GetScheduledMerchantComeInTime(String scheduleMerchantName)
	{
		Store store = null;
		if (!merchantList.TryGetValue(scheduleMerchantName, out store))
		{
			return 0;
		}

		if (IsMerchantWork(store))
		{
			return 0;
		}

		ResStoreInfo resStore = GetResStoreInfo(store.name);
		if (resStore == null)
		{
			return 0;
		}

		DateTime now = OUtility.UserNow;

		int seconds = 0;
		// The loop walks the listed times. With times 0800 and 2000, keepTime 3600 and now 12:00:
		// 0800 is past by more than an hour, so tomorrow's 08:00 sets 72000. Then 2000 is still
		// ahead, so the result becomes 28800. At 20:30, 2000 is only 1800 s past, so it requests
		// an update and returns 0.
		foreach (TimeSetting timeSetting in resStore.autoRefreshTime)
		{
			DateTime dateTime = new DateTime(now.Year, now.Month, now.Day, timeSetting.hour, timeSetting.minute, 0);
			if (DateTime.Compare(now, dateTime) <= 0)
			{
				TimeSpan ts = dateTime - now;
				seconds = (int)ts.TotalSeconds;
				break;
			} 
			else
			{
				TimeSpan ts = now - dateTime;
				int dif = (int)ts.TotalSeconds;
				if (dif < resStore.keepTime)
				{
                    if (!sendMerchantUpdate)
                    {
                        PlayerMessage.SendStoreUpdateReq(store.name);
                        sendMerchantUpdate = true;
                    }
					seconds = 0;
				    break;
				} 
				else
				{
					dateTime = dateTime.AddDays(1);
					// Only the first tomorrow time is kept, and a later entry still ahead today
					// overrides it.
					if (seconds == 0 && DateTime.Compare(now, dateTime) <= 0)
					{
						seconds = (int)(dateTime - now).TotalSeconds;
					}
				}
			}
		}
		return seconds;
	}

	public ResStoreInfo GetStore(string name)
	{
		ResStoreInfo resStore = null;
		if (s_resStoreInfos.TryGetValue(name, out resStore))
		{
			return resStore;
		}
		return null;
	}

	public static CurrencyType TransCurrencyType(GameThing thing)
	{
		// Any thing without a matching currency falls back to gold.
		switch (thing)
		{
		case GameThing.GameGemCurrency:
			return CurrencyType.GemCurrency;
		case GameThing.GameGoldCurrency:
			return CurrencyType.GoldCurrency;
		case GameThing.GamePvpCurrency:
			return CurrencyType.PvpCurrency;
		case GameThing.GameTocCurrency:
			return CurrencyType.TocCurrency;
		case GameThing.GameAllianceCurrency:
			return CurrencyType.AllianceCurrency;
		default:
			return CurrencyType.GoldCurrency;
		}
	}

	private static UIStoreItemInfo ToUIItem(StoreGoods goods, string id)
	{
		UIStoreItemInfo item = new UIStoreItemInfo();
		item.count = goods.goods.count;
		item.price = goods.price;
		item.currencyType = TransCurrencyType(goods.currency);
		// 1 means buyable, 0 means sold.
		item.inStock = goods.sold ? 0 : 1;

		SnapshotUtility.GtToCombatReward(goods.goods, item, null, false);

		switch (goods.goods.thing)
		{
			case GameThing.GameItem:
			{
				ItemDef def = ItemMgr.GetInfo(goods.goods.key);
				if (def != null)
				{
					item.description = def.longDesc;
				}
			}
				break;
			case GameThing.GameRune:
			{
				Rune rune = goods.goods.rune;
				RuneSetDef def = RuneMgr.GetSetDef(rune.setSerial);
				if (def != null)
				{
					item.description = def.longDesc;
				}
			}
				break;
			case GameThing.GameNone:
				// A GameNone good becomes a UIStoreItemInfoNull placeholder; the fields set above
				// are dropped, and only the id is kept.
				item = null;
				break;
		}

		if (item == null)
		{
			item = new UIStoreItemInfoNull();
		}
		// The id is the string index that OnItemClicked and Buy map back to store.goods.
		item.id = id;
		return item;
	}

	public void OpenStore(string storeName, string context = "")
	{
		ResStoreInfo resStore = GetResStoreInfo(storeName);
		if (resStore == null)
		{
			UnityEngine.Debug.LogError("Can't find store from design sheets");
			return;
		}

		// A new info, with its three callbacks, is created only when no store is shown or a
		// different store is opened.
		if (uiStoreInfo == null || uiStoreInfo.name != storeName)
		{
			uiStoreInfo = new UIStoreInfo();
			uiStoreInfo.resStore = resStore;
			uiStoreInfo.keepTime = 0;
			uiStoreInfo.name = storeName;
			uiStoreInfo.autoRefreshTime = DateTime.MinValue;

			uiStoreInfo.itemClickedCallback += OnItemClicked;
			uiStoreInfo.refreshClickedCallback += OnRefreshClicked;
			uiStoreInfo.turnBack += OnStoreTurnBack;
		}

        SoundMgr.PlayUISound("airship_" + resStore.storeName.ToLower());

		ClientContext.Instance.SwitchIn(ContextNodeType.Store, "Snapshot", uiStoreInfo, "BI", context);
		// Cleared until UpdateStore receives this store, so clicks before the server reply are
		// refused.
		activeStore = null;
		PlayerMessage.SendStoreUpdateReq(storeName);	// update request
	}
	
	/// <summary>
	/// Remaining seconds of a time merchant's stay: with keepTime 3600 and a start 1000 s ago, it
	/// gives 2600. It gives 0 for other stores or after the stay ends.
	/// </summary>
	public int GetMerchantLeaveTime(Store store)
	{
		ResStoreInfo resStore = GetResStoreInfo(store.name);
		if (resStore == null)
		{
			return 0;
		}

		int leaveTime = 0;
		DateTime userStartTime = OUtility.MsToLocalTime(store.autoRefreshTime);
		if (resStore.keepTime > 0)
		{
			int deltaTime = (int)(OUtility.Now - userStartTime).TotalSeconds;
			if (deltaTime < resStore.keepTime)
			{
				leaveTime = resStore.keepTime - deltaTime;
			}
		}
		return leaveTime;
	}

	private void OnItemClicked(UIStoreItemInfo item)
	{
		if (activeStore == null)
		{
			UnityEngine.Debug.LogError("Store is null when item clicked!");
			return;
		}

		// item.id is the index string written by UpdateStore, sent back as the goods index.
		PlayerMessage.SendStoreBuyReq(activeStore.name, int.Parse(item.id));
	}

	private void OnRefreshClicked()
	{
		if (activeStore == null)
		{
			UnityEngine.Debug.LogError("Store is null when refresh clicked!");
			return;
		}
		PlayerMessage.SendStoreRefreshReq(activeStore.name);
	}

	private void OnStoreTurnBack()
	{
		ClientContext.Instance.SwitchOut();
		switch (ClientContext.Instance.GetStackTopType())
		{
			case ContextNodeType.AllianceMain:
				break;
			case ContextNodeType.Mail:
				break;
			case ContextNodeType.PvpSetup:
				break;
		}
	}

	public bool LoadMerchantObject(string storeName)
	{
		// A merchant can only appear when the shop building has a controller.
		var buildingCtrl = BuildingBehavior.Instance.GetCtrl(BuildingType.BUILDING_SHOP);
		if (buildingCtrl == null)
		{
			return false;			
		}
		ResStoreInfo resStore = GetResStoreInfo(storeName);
		if (resStore == null)
		{
			return false;
		}

		Store store = null;
		MerchantSelectHelper merchantObject = null;
		if (merchantList.TryGetValue(storeName, out store))
		{
			// A cached store that is not present returns false. A present one reuses its existing
			// object, or loads the prefab when there is none.
			if (IsMerchantWork(store))
			{
				if (!merchantObjectList.TryGetValue(store.name, out merchantObject) || merchantObject == null)
				{
					merchantObject = buildingCtrl.LoadMerchantObject(resStore.prefab);					
				}

				if (merchantObject == null)
				{
					return false;
				}

				merchantObject.shopName = store.name;
				merchantObjectList[store.name] = merchantObject;
				if (resStore.IsTriggerMerchant())
				{
                    // Trigger merchants fly the path of their slot, which is 1-based: slot 0 uses
                    // "ShipSlot1".
                    merchantObject.airShipPathId = string.Format("ShipSlot{0}", store.merchantSlot + 1);
				}
				merchantObject.InitPath();
				return true;
			}
		}
		else
		{
			// A store with no cached server data is spawned without the presence check and keeps
			// its default path.
			merchantObject = buildingCtrl.LoadMerchantObject(resStore.prefab);
			merchantObject.shopName = storeName;
			merchantObjectList[storeName] = merchantObject;
			merchantObject.InitPath();
			return true;
		}
		return false;
	}

	public void MerchantLeave(string shopName)
	{
		Store store = null;
		if (merchantList.TryGetValue(shopName, out store))
		{
		}
		MerchantSelectHelper obj = null;
		// Does nothing when no object is spawned for the shop.
		if (merchantObjectList.TryGetValue(shopName, out obj))
		{
			obj.FlyAway();
			merchantObjectList.Remove(shopName);	
		}
	}
	
	public void UpdateTimeMerchant(Store store)
	{
		Store oldStore = null;
		bool oldMerchantWork = false;

		// A store seen for the first time counts as not present before the update.
		if (merchantList.TryGetValue(store.name, out oldStore))
		{
			oldMerchantWork = IsMerchantWork(oldStore);
		}

		merchantList[store.name] = store;

		// Only a change in presence acts. A merchant that leaves flies away and is forgotten.
		if (oldMerchantWork != IsMerchantWork(store))
		{
			if (oldMerchantWork)
			{
				MerchantSelectHelper merchantObject = null;
				if (merchantObjectList.TryGetValue(store.name, out merchantObject))
				{
					merchantObject.FlyAway();
					merchantObjectList.Remove(store.name);
				}
			}
			else
			{
				// An arriving merchant is shown only in manor mode and only if its object loads.
				// The message key is built from the name in upper case: "ScheduledMerchant1" gives
				// "STORE/SCHEDULEDMERCHANT1_ARRIVED".
				if (ClientControl.Instance.GameMode == GameMode.GAMEMODE_MANOR
					&& LoadMerchantObject(store.name))
				{
					GameUI.CenterMessage("STORE/" + store.name.ToUpper() + "_ARRIVED", "STORE/NOTICE_MERCHANT_ARRIVE", 3.0f);
					merchantObjectList[store.name].FlyIn();
					merchantObjectList[store.name].LeaveTime = GetMerchantLeaveTime(store);
				}
			}
		}
	}

	public void UpdateStore(Store store, bool refresh)
	{
		ResStoreInfo resStore = GetResStoreInfo(store.name);
		if (resStore == null)
		{
			return;
		}
		// update store data
		if (resStore.IsTimeMerchant())
		{
            // Clearing this lets the scheduled check send a new request later.
            sendMerchantUpdate = false;
			UpdateTimeMerchant(store);
		}
		
		// The UI is filled only when it is showing this same store.
		if (uiStoreInfo == null || uiStoreInfo.name != store.name)
		{
			return;
		}
		activeStore = store;
		// This moment is the store's last auto-refresh time in user local time, not the clock. The
		// next reset is the first listed time at or after it on that day, or else the first listed
		// time on the next day. With times 0800 and 2000, a refresh at 09:00 gives 20:00, and one
		// at 21:00 gives 08:00 the next day. An empty list leaves MinValue.
		DateTime now = OUtility.MsToUserLocalTime(store.autoRefreshTime);
		
		// get reset time
		DateTime autoRefreshTime = DateTime.MinValue;
		if (resStore.autoRefreshTime.Count > 0)
		{
			autoRefreshTime = new DateTime(now.Year, now.Month, now.Day, resStore.autoRefreshTime[0].hour, resStore.autoRefreshTime[0].minute, 0);
			autoRefreshTime = autoRefreshTime.AddDays(1);
		}
		int merchantLeaveTime = GetMerchantLeaveTime(store);
		foreach (TimeSetting timeSetting in resStore.autoRefreshTime)
		{
			DateTime dateTime = new DateTime(now.Year, now.Month, now.Day, timeSetting.hour, timeSetting.minute, 0);
			if (DateTime.Compare(now, dateTime) <= 0)
			{
				autoRefreshTime = dateTime;
				break;
			}
		}

		int refreshTime = store.manualRefreshTimes;

		// update goods data
		List<UIStoreItemInfo> items = new List<UIStoreItemInfo>();
		// Goods are numbered 0, 1, 2 in list order; the number is the id that clicks send back.
		int id = 0;
		foreach (StoreGoods item in store.goods)
		{
			items.Add(ToUIItem(item, id.ToString()));
            id++;
		}

		// Update snapshot info.
		uiStoreInfo.items = items;
		uiStoreInfo.autoRefreshTime = autoRefreshTime;
		uiStoreInfo.keepTime = merchantLeaveTime;
		uiStoreInfo.refreshedCount = refreshTime;
		// The cost is looked up by the number of manual refreshes already made, clamped as in
		// GetResManualRefreshCost.
		uiStoreInfo.refreshCost = GetResManualRefreshCost(store.manualRefreshTimes);
		uiStoreInfo.TriggerItemUpdated(refresh);
	}

	public void Buy(string storeName, int index)
	{
		// Ignored unless the UI shows this store and server data for it has arrived. The index
		// must be valid for activeStore.goods, otherwise the list indexer throws.
		if (uiStoreInfo == null)
		{
			return;
		}
		if (activeStore == null)
        {
            return;
        }
		if (uiStoreInfo.name != storeName)
		{
			return;
		}
		StoreGoods goods = activeStore.goods[index];
		if (goods == null)
		{
			return;
		}

		// Only the bought entry is sent to the UI, already marked out of stock, followed by a
		// success message with its localized name and count.
		UIStoreItemInfo uiItem = ToUIItem(goods, index.ToString());
		uiItem.inStock = 0;
		List<UIStoreItemInfo> list = new List<UIStoreItemInfo>();
		list.Add(uiItem);
		uiStoreInfo.TriggerItemUpdated(list);

		GameUI.Message(string.Format(ScriptLocalization.Get("STORE/ITEM_PURCHASED_MSG"), UIUtility.GetLocal(uiItem.name), uiItem.count), GameUI.MessageType.Success);
	}

	/// <summary>
	/// Brings a cached merchant in without checking IsMerchantWork. If its object already exists,
	/// it only sets LeaveTime to 1.
	/// </summary>
	public void DebugFlyMerchant(string storeName)
	{
		Store store = null;
		if (!merchantList.TryGetValue(storeName, out store))
		{
			return;
		}

		var buildingCtrl = BuildingBehavior.Instance.GetCtrl(BuildingType.BUILDING_SHOP);
		if (buildingCtrl == null)
		{
			return;			
		}

		ResStoreInfo resStore = GetResStoreInfo(storeName);
		if (resStore == null)
		{
			return;
		}

		MerchantSelectHelper merchantObject = null;
		bool needCreate = false;
		
		if (!merchantObjectList.TryGetValue(store.name, out merchantObject))
		{
			needCreate = true;
			merchantObject = buildingCtrl.LoadMerchantObject(resStore.prefab);					
		}
		
		if (merchantObject == null)
		{
			return;
		}
		
		if (needCreate)
		{
			merchantObject.shopName = store.name;
			merchantObjectList[storeName] = merchantObject;
			if (resStore.IsTriggerMerchant())
			{
                merchantObject.airShipPathId = string.Format("ShipSlot{0}", store.merchantSlot + 1);
			}
			merchantObject.InitPath();
			merchantObjectList[storeName].FlyIn();
			merchantObjectList[storeName].LeaveTime = GetMerchantLeaveTime(store);
		}
		else
		{
			merchantObject.LeaveTime = 1f;
		}
	}

	/// <summary>
	/// In manor mode, every cached store that LoadMerchantObject accepts has its object parked and
	/// its leave time reset from GetMerchantLeaveTime.
	/// </summary>
	public void DebugReViewMerchant()
	{
		if (ClientControl.Instance.GameMode != GameMode.GAMEMODE_MANOR)
		{
			return;
		}
		foreach( Store store in merchantList.Values )
		{
			if (store != null && LoadMerchantObject(store.name))
			{
				merchantObjectList[store.name].Park();
				merchantObjectList[store.name].LeaveTime = GetMerchantLeaveTime(store);
			}
		}
	}
}
