/*
 * Runs the premium shop. It loads package definitions from the "PremiumShop" spreadsheet into
 * static lookups keyed by package id, Google product id and Apple product id, keeps the player's
 * per-package purchase records sent by the server, and turns both into UI item and detail objects.
 * Packages priced in cash go through a Stateless state machine: initialize the store plugin,
 * pre-purchase on the server, buy through OIap, then poll the server for confirmation, and return
 * to Ready. Every waiting state can arm a configurable timeout. Other currencies skip the machine
 * and send a buy request straight to the server. Static Init must run before any lookup, and
 * network handlers feed UpdateShop and the Handle*Rsp methods.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Stateless;
using net.velmevel.proto;

/// <summary>
/// Singleton component that lives across scene loads; the store plugin and the network layer call
/// back into it through events and public handlers.
/// </summary>
public class PremiumShopMgr : MonoBehaviour, IStorePremiumInforProvider, IDisableObfuscation {
	/// <summary>
	/// Only Ready accepts a new purchase. PrePurchasing, Purchasing and Confirming each lead back
	/// to Ready on success, error or timeout. Initializing falls back to Init on failure, so
	/// initialization can be tried again.
	/// </summary>
	public enum State {
		Init,
		Initializing,
		Ready,
		PrePurchasing,
		Purchasing,
		Confirming
	}

	/// <summary>
	/// Every trigger is fired only from this class, usually behind CanFire, because Stateless
	/// throws when a trigger is not configured for the current state.
	/// </summary>
	public enum Trigger {
		Initialize,
		InitializeSuccess,
		InitializeError,
		InitializeTimeout,
		Purchase,
		PrePurchaseSuccess,
		PrePurchaseError,
		PrePurchaseTimeout,
		PurchaseSuccess,
		PurchaseError,
		PurchaseTimeout,
		PurchaseConfirmed,
		PurchaseConfirmTimeout,
		PurchaseConfirmError
	}

    /// <summary>
    /// Each event starts with an empty delegate, so the class raises it without a null check even
    /// when nobody subscribes.
    /// </summary>
    public event Action<UIStoreItemPremiumInfo> UpdateItem = delegate { };
    public event Action<bool> PremiumDataReady = delegate { };
    public event Action PremiumUpdateRsp = delegate { };
    public event Action PremiumBuyRsp = delegate { };

    /// <summary>
    /// Filled once by LoadPremiumShopFromDesignSheets and never cleared. Dictionary.Add throws on a
    /// repeated key, so package ids must be unique in the sheet and Init must not run twice.
    /// </summary>
    static private Dictionary<string, ResPremiumPackage> s_resPremiumPackages = new Dictionary<string, ResPremiumPackage>();
    /// <summary>
    /// Only rows with a non-empty Google product id are indexed here; they share the same package
    /// objects as s_resPremiumPackages.
    /// </summary>
    static private Dictionary<string, ResPremiumPackage> s_resGooglePremiumPackages = new Dictionary<string, ResPremiumPackage>();
    static private Dictionary<string, ResPremiumPackage> s_resApplePremiumPackages = new Dictionary<string, ResPremiumPackage>();
    /// <summary>
    /// Purchase records per package id. UpdateShop replaces the whole set, while UpdatePackage
    /// patches one entry after a buy.
    /// </summary>
    private Dictionary<string, PremiumRecord> premiumRecords = new Dictionary<string, PremiumRecord>();
    
    private string defCategory;
	/// <summary>
	/// Package of the cash purchase in flight. BuyItem sets it before firing Purchase, the purchase
	/// states read it, and OnEntryReady clears it.
	/// </summary>
	private ResPremiumPackage m_iapPurchasingItem;
	/// <summary>
	/// Captured from the initialize callback and later sent in every confirm request.
	/// </summary>
	private bool m_iapPurchasingDevelopmentMode;
	/// <summary>
	/// Set by the first UpdateShop. It decides whether state entries may raise PremiumDataReady or
	/// must leave that to UpdateShop.
	/// </summary>
	private bool m_shopDataUpdated;
    /// <summary>
    /// Handle returned by the network monitor for the initialize wait; 0 means none is open.
    /// </summary>
    private int m_iapInitializeRequestId;
	/// <summary>
	/// Opened on entering PrePurchasing and held through Purchasing and Confirming. Only
	/// OnEntryReady closes it.
	/// </summary>
	private int m_iapPurchasingRequestId;
    /// <summary>
    /// At most one timeout is pending, because only one waiting state is active at a time. Each
    /// such state cancels it on exit.
    /// </summary>
    private InvokerEntry m_timeoutInvoker;
    private static PremiumShopMgr s_instance;
    private StateMachine<State, Trigger> m_sm;

	/// <summary>
	/// Creating the GameObject with this component runs Awake at once, and Awake sets s_instance,
	/// so the getter never returns before the instance exists.
	/// </summary>
	public static PremiumShopMgr Instance {
		get {
			if (s_instance == null) {
				new GameObject("PremiumShopMgr", typeof(PremiumShopMgr));
			}

			return s_instance;
		}
	}

    /// <summary>
    /// Returns a live view of the static dictionary, in its enumeration order, not sorted for
    /// display.
    /// </summary>
    public Dictionary<string, ResPremiumPackage>.ValueCollection GetPremiumPackages() {
        return s_resPremiumPackages.Values;
    }

    public ResPremiumPackage GetPremiumPackage(string packageId) {
        ResPremiumPackage rp;

        if (s_resPremiumPackages.TryGetValue(packageId, out rp)) {
            return rp;
        }

        return null;
    }

    public ResPremiumPackage GetPremiumPackageGoogle(string googleProductId) {
        ResPremiumPackage rp;

        if (s_resGooglePremiumPackages.TryGetValue(googleProductId, out rp)) {
            return rp;
        }

        return null;
    }

    public ResPremiumPackage GetPremiumPackageApple(string appleProductId) {
        ResPremiumPackage rp;

        if (s_resApplePremiumPackages.TryGetValue(appleProductId, out rp)) {
            return rp;
        }

        return null;
    }
    
    /// <summary>
    /// Reads every row of every category. Columns "Thing 1" to "Thing 8" give the contents, and
    /// empty slots are skipped: a row with Thing 1 and Thing 3 set but Thing 2 empty yields two
    /// entries. A missing price defaults to 999999.
    /// </summary>
    private static void LoadPremiumShopFromDesignSheets() {
        Spreadsheet sheet = new Spreadsheet("PremiumShop");
        
		foreach (string cat in sheet.Categories) {
			var numRows = sheet.GetNumRows(cat);
			for (var i = 0; i < numRows; ++i) {
                ResPremiumPackage resPremium = new ResPremiumPackage();
                
                resPremium.packageId = sheet.GetString(cat, "Package Id", i, string.Empty);
                resPremium.icon = sheet.GetString(cat, "Icon", i, string.Empty);
				resPremium.dialogName = sheet.GetString(cat, "DialogName", i, string.Empty);
                resPremium.category = sheet.GetString(cat, "Category", i, string.Empty);
                resPremium.displayOrder = sheet.GetInt(cat, "Display Order", i, 0);
                resPremium.name = sheet.GetString(cat, "LocTagName", i, string.Empty);
                resPremium.qty = sheet.GetString(cat, "LocTagQTY", i, string.Empty);
                resPremium.desc = sheet.GetString(cat, "LocTagDesc", i, string.Empty);
                resPremium.currency = sheet.GetEnum<GameThing>(cat, "Currency", i, GameThing.GameNone);
                resPremium.price = sheet.GetInt(cat, "Price", i, 999999);
                resPremium.promotion = sheet.GetString(cat, "Promotion", i, string.Empty);
                resPremium.stockType = sheet.GetEnum<ShopStockType>(cat, "Stock Type", i, ShopStockType.ShopStockPackage);
                resPremium.stock = sheet.GetInt(cat, "Stock", i, 0);
                resPremium.refreshTime = sheet.GetInt(cat, "Refresh Time", i, 0);
                resPremium.timeUnit = sheet.GetEnum<GameDate>(cat, "Time Unit", i, GameDate.Year);
                resPremium.appleProductId = sheet.GetString(cat, "Apple Product Id", i, string.Empty);
                resPremium.googleProductId = sheet.GetString(cat, "Google Product Id", i, string.Empty);
                resPremium.things = new List<GameThingInfo>();
                
                for (var j = 1; j <= 8; ++j) {
                    var thing = sheet.GetEnum<GameThing>(cat, "Thing " + j, i, GameThing.GameNone);
                    if (thing == GameThing.GameNone) {
                        continue;
                    }

                    GameThingInfo gt = new GameThingInfo();
                    
                    gt.thing = thing;
                    gt.key = sheet.GetString(cat, "Thing Id " + j, i, string.Empty);
                    gt.count = sheet.GetInt(cat, "Thing Count " + j, i, 0);
                    
                    resPremium.things.Add(gt);
                }

                // Product ids are indexed only when present, so a package without a store id is
                // still found by package id but never by the product lookups.
                s_resPremiumPackages.Add(resPremium.packageId, resPremium);
                
                if (!string.IsNullOrEmpty(resPremium.googleProductId)) {
                    s_resGooglePremiumPackages.Add(resPremium.googleProductId, resPremium);
                }
                
                if (!string.IsNullOrEmpty(resPremium.appleProductId)) {
                    s_resApplePremiumPackages.Add(resPremium.appleProductId, resPremium);
                }
            }
        }
    }

	/// <summary>
	/// The state machine is built before the plugin events are subscribed, so a plugin callback
	/// never finds m_sm null.
	/// </summary>
	private void Awake() {
		s_instance = this;

		DontDestroyOnLoad(gameObject);

		InitStateMachine();
        
		OIap.OnInitializeSuccess += new OIap.InitializeSuccessDelegate(HandleOnIapInitializeSuccess);
		OIap.OnInitializeError += new OIap.InitializeErrorDelegate(HandleOnIapInitializeError);
		OIap.OnPurchaseSuccess += new OIap.PurchaseSuccessDelegate(HandleOnIapPurchaseSuccess);
		OIap.OnPurchaseError += new OIap.PurchaseErrorDelegate(HandleOnIapPurchaseError);
	}

	/// <summary>
	/// Stores development mode before firing, so the later confirm request carries it. Init also
	/// permits InitializeSuccess, so a success that arrives after a timeout still reaches Ready. In
	/// other states the late success is only logged.
	/// </summary>
	private void HandleOnIapInitializeSuccess(IList<OIap.Product> products, bool developmentMode) {
		Debug.Log("IAP initialize success.");
        
        m_iapPurchasingDevelopmentMode = developmentMode;

		if (m_sm.CanFire(Trigger.InitializeSuccess)) {
			m_sm.Fire(Trigger.InitializeSuccess);
		} else {
            Debug.Log("IAP initialize success in bad state " + m_sm.State + ", possible already timeout.");
        }
	}

	/// <summary>
	/// The error message is shown to the player whatever the state; only the transition depends on
	/// the state.
	/// </summary>
	private void HandleOnIapInitializeError(OError error) {
		Debug.LogWarning("IAP initialize error \"" + error.errorMsg + "\" (" + error.errorCode + ").");

		GameUI.Message(error.errorLocalizedMsg, GameUI.MessageType.Error);

		if (m_sm.CanFire(Trigger.InitializeError)) {
			m_sm.Fire(Trigger.InitializeError);
        } else {
            Debug.Log("IAP initialize error in bad state " + m_sm.State + ", possible already timeout.");
        }
    }

	/// <summary>
	/// Only a success for the product being bought counts; callbacks for other products are
	/// dropped. Ready ignores PurchaseSuccess, so a late duplicate after a timeout does nothing.
	/// </summary>
	private void HandleOnIapPurchaseSuccess(string product) {
		Debug.Log("IAP purchase success \"" + product + "\".");

		if (m_iapPurchasingItem != null) {
			if (product == m_iapPurchasingItem.Product.id) {
				if (m_sm.CanFire(Trigger.PurchaseSuccess)) {
					m_sm.Fire(Trigger.PurchaseSuccess);
                }
                else {
                    Debug.LogWarning("IAP purchase success in bad state " + m_sm.State + ", possible already timeout.");
                }
			}
		}
	}

	/// <summary>
	/// Not matched against the product: any purchase error fires PurchaseError, and only Purchasing
	/// permits that trigger.
	/// </summary>
	private void HandleOnIapPurchaseError(OError error) {
		Debug.LogWarning("IAP purchase error \"" + error.errorMsg + "\" (" + error.errorCode + ").");

		GameUI.Message(error.errorLocalizedMsg, GameUI.MessageType.Error);

		if (m_sm.CanFire(Trigger.PurchaseError)) {
			m_sm.Fire(Trigger.PurchaseError);
		}
	}

    /// <summary>
    /// Must run before any lookup or shop screen, because all package data comes from this call.
    /// </summary>
    public static void Init() {
        ResPremiumPackage.DisplayStoreLoc = GameCore.Configuration.GetBool("IapDisplayStoreLoc", false);
        LoadPremiumShopFromDesignSheets();
    }

    /// <summary>
    /// Starts store initialization early. It has an effect only in Init; later states do not permit
    /// Initialize.
    /// </summary>
    public void PreOpenPromotionShop() {
        if (m_sm.CanFire(Trigger.Initialize)) {
            m_sm.Fire(Trigger.Initialize);
        }
    }

    /// <summary>
    /// Starts initialization if needed, remembers the category for shopTypeStr and asks the server
    /// for purchase records. The reply reaches UpdateShop, which signals readiness once
    /// initialization is past.
    /// </summary>
    public void OpenShop(string category, string context = "") {
        if (m_sm.CanFire(Trigger.Initialize)) {
            m_sm.Fire(Trigger.Initialize);
        }

        defCategory = category;
        ClientContext.Instance.SwitchIn(ContextNodeType.Emporium, "Snapshot",this,"BI",context);
        PlayerMessage.SendPremiumShopUpdateReq();
    }

    private string m_preOpPackageId;

    /// <summary>
    /// Package whose detail UpdateShop opens automatically on its next run after initialization.
    /// </summary>
    public void PreSetOpenPackage(string packageId) {
        m_preOpPackageId = packageId;
    }

    public void UpdateShop(List<PremiumRecord> records) {
        // Add throws if the server list holds two records for the same package id.
        premiumRecords.Clear();

        if (records != null) {
            foreach (PremiumRecord record in records) {
                premiumRecords.Add(record.packageId, record);
            }
        }

        // First time, init store
        m_shopDataUpdated = true;

        // While initialization is still pending, readiness is left to OnEntryReady, and the preset
        // package stays stored for a later update.
        if ((m_sm.State != State.Init) &&
            (m_sm.State != State.Initializing)) {
            PremiumDataReady(true);
        
            if (!string.IsNullOrEmpty(m_preOpPackageId)) {
                UIStoreItemPremiumDetail detail = GetDetail(m_preOpPackageId);

                // The preset is opened only if it is not sold out, but it is cleared either way so
                // it opens at most once.
                if (detail != null && !detail.soldOut) {
                    ShowDetail(m_preOpPackageId);
                }

                m_preOpPackageId = null;
            }
        }

        PremiumUpdateRsp();
    }

	/// <summary>
	/// Handles buy responses for both gem purchases and cash confirmations. On success,
	/// UpdatePackage stores the record and shows the gains dialog. The confirm trigger fires only
	/// when the package matches the cash item in flight and the machine is in Confirming.
	/// </summary>
	public void HandlePremiumShopBuyRsp(ErrorCode err, MsgPremiumShopBuyRsp rsp) {
        if (err == ErrorCode.NONE) {
            UpdatePackage(rsp.info.packageId, rsp.info.record);

			if (rsp != null && rsp.info != null &&
				m_iapPurchasingItem != null &&
				m_iapPurchasingItem.packageId == rsp.info.packageId &&
				m_sm.CanFire(Trigger.PurchaseConfirmed)) {

				Debug.Log("Purchase confirmed " + m_iapPurchasingItem);
                
                m_sm.Fire(Trigger.PurchaseConfirmed);
            }
        } else {
            ONetworkClient.DefaultError(err);
			
			// Only Confirming permits this trigger, so a failed gem purchase just shows the
			// default error.
			if (m_sm.CanFire(Trigger.PurchaseConfirmError)) {
				m_sm.Fire(Trigger.PurchaseConfirmError);
			}
        }
        
        // Raised on every response, success or failure, after the state change.
        PremiumBuyRsp();
    }

	/// <summary>
	/// Success moves to Purchasing, whose entry starts the store purchase. Failure goes back to
	/// Ready, which closes the purchase wait. Outside PrePurchasing, for example after the
	/// pre-purchase timeout, a late reply changes nothing.
	/// </summary>
	public void HandlePremiumShopPreBuyRsp(ErrorCode err) {
        if (err == ErrorCode.NONE) {
            if (m_sm.CanFire(Trigger.PrePurchaseSuccess)) {
				Debug.Log("Pre-purchase success " + m_iapPurchasingItem);

                m_sm.Fire(Trigger.PrePurchaseSuccess);
            }
        } else {
			if (m_sm.CanFire(Trigger.PrePurchaseError)) {
				Debug.Log("Pre-purchase error " + m_iapPurchasingItem);

				m_sm.Fire(Trigger.PrePurchaseError);
			}

			ONetworkClient.DefaultError(err);
        }
    }

    /// <summary>
    /// Unknown package ids are ignored. The record is stored under its own packageId, and the
    /// reward dialog is built from the package contents even when the record is null.
    /// </summary>
    public void UpdatePackage(string packageId, PremiumRecord record) {
        ResPremiumPackage pkg = GetPremiumPackage(packageId);

        if (pkg == null) {
            return;
        }
        
        if (record != null) {
            premiumRecords[record.packageId] = record;
            UIStoreItemPremiumInfo item = CreatePremiumItem(pkg, record);
            UpdateItem(item);
        }
            

        List<UIGameThingInfo> rewards = new List<UIGameThingInfo>();
        
        foreach (GameThingInfo kv in pkg.things) {
            UIGameThingGainInfo gifGainInfo = new UIGameThingGainInfo();
            // oldCount holds the amount the local player had before this reward, as the gains
            // dialog expects.
            gifGainInfo.oldCount = SnapshotUtility.GtToCombatReward(kv, gifGainInfo, PlayerMgr.Instance.GetLocalPlayer(), false);
            
            rewards.Add(gifGainInfo);
        }

        if (rewards.Count > 0) {
            UIGameThingGainsSnapshot snapData = new UIGameThingGainsSnapshot();
            snapData.items = rewards;
            snapData.desc = "STORE/BUY_RES_SUCCESS_DESC";
            snapData.title = "STORE/BUY_RES_SUCCESS_TITLE";
            
            GameUI.OpenDialog("GameThingGains", snapData, "");
        }
    }

    public PremiumRecord GetPremiumRecord(string packageId) {
        PremiumRecord record;

        if (premiumRecords.TryGetValue(packageId, out record)) {
            return record;
        }

        return null;
    }

    /// <summary>
    /// Remaining purchases shared by the category-stock packages of one category. total takes the
    /// stock of each matching package in turn, so the last one seen wins, while the purchase counts
    /// are summed. Example: stock 5, counts 2 and 1, result 2. With no matching package it returns
    /// 0.
    /// </summary>
    public int GetCategoryAvailableCount (string category) {
        int count = 0;
        int total = 0;

        foreach (var item in s_resPremiumPackages) {
			if (item.Value.category != category) {
				continue;
			}

            if (item.Value.stockType != ShopStockType.ShopStockCategory) {
                continue;
            }

            total = item.Value.stock;
            PremiumRecord record = GetPremiumRecord(item.Value.packageId);

            if (record == null) {
                continue;
            }

            count += record.count;
        }

        if (count >= total) {
            return 0;
        }

        return total - count;
    }

    /// <summary>
    /// Seconds until the package's purchase limit resets, counted from the record time
    /// (milliseconds) in the user's local time. It returns 0 with no record or time, and a negative
    /// value once the reset has passed.
    /// </summary>
    public static int CalcLeftTime(ResPremiumPackage premiumPackage, PremiumRecord record) {
        if (record == null || record.time == 0) {
            return 0;
        }

        DateTime nowDT = OUtility.MsToUserLocalTime(record.time);
        DateTime endDT = DateTime.MinValue;

        switch (premiumPackage.timeUnit) {
            case GameDate.Day:
                endDT = nowDT.AddDays(premiumPackage.refreshTime);
                break;
            case GameDate.Week:
                // DayOfWeek counts Sunday as 0, so this lands on the next Sunday with the time of
                // day kept. Example: Wednesday 10:00 with refreshTime 1 gives 7-3=4 days, Sunday
                // 10:00; refreshTime 2 adds another 7 days.
                endDT = nowDT.AddDays(7 - (int)nowDT.DayOfWeek + (premiumPackage.refreshTime - 1) * 7);
                break;
            case GameDate.Month:
                // Counts from midnight on the first of the month. Example: a purchase on 15 March
                // with refreshTime 1 resets on 1 April.
                nowDT = new DateTime(nowDT.Year, nowDT.Month, 1);
                endDT = nowDT.AddMonths(premiumPackage.refreshTime);
                break;
            case GameDate.Year:
                nowDT = new DateTime(nowDT.Year, 1, 1);
                endDT = nowDT.AddYears(premiumPackage.refreshTime);
                // Hack for premium shop forever
                if (premiumPackage.refreshTime > 50) {
                    return int.MaxValue;
                }
                break;
            default:
                break;
        }

        // Any other time unit leaves endDT unset, so such packages have no reset timer.
        if (endDT == DateTime.MinValue) {
            return 0;
        }

        TimeSpan ts = endDT - OUtility.UserNow;

        int totalSeconds = (int)ts.TotalSeconds;

        return totalSeconds;
    }

    /// <summary>
    /// Builds the list-row view of a package; it returns null only for a null package. Remaining
    /// stock subtracts the recorded count only while the reset timer is still running. Example:
    /// stock 3, count 2 and 3600 s left give 1; once the time is up it shows 3 again.
    /// </summary>
    public UIStoreItemPremiumInfo CreatePremiumItem(ResPremiumPackage package, PremiumRecord record) {
        if (package == null) {
            return null;
        }

        UIStoreItemPremiumInfo item = new UIStoreItemPremiumInfo();

        item.id = package.packageId;
        item.name = package.LocalizedName;
        // for special value (monthly card)
        if (!string.IsNullOrEmpty(package.LocalizedQTY)) {
            item.qty = package.LocalizedQTY;

            if (package.things != null && package.things.Count > 0) {
                // The quantity text is a format string filled with the first content's count.
                item.qty = string.Format(package.LocalizedQTY, UIUtility.StatsFormat(package.things[0].count));
            }
        }
        item.icon = package.icon;
        item.inStock = package.stock;
        item.premiumType = package.currency;
        item.displayOrder = package.displayOrder;
        // A negative stock skips the record check and is passed through unchanged.
        if (package.stock >= 0) {
            if (record == null) {
                item.inStock = package.stock;
            } else {
                item.leftTime = CalcLeftTime(package, record);

                if (item.leftTime > 0) {
                    item.inStock = package.stock - record.count;
                } else {
                    item.inStock = package.stock;
                }
            }
        }

        // Cash packages always count as affordable and show the store's formatted price; other
        // currencies are checked against the player's holdings.
        if (!item.isRealMoney) {
            item.priceIcon = SnapshotUtility.GetIconStrFromGameThing(package.currency);
            item.price = package.price;
            item.canAfford = CanAfford(package.price, package.currency);
        } else {
            item.canAfford = true;
            item.formattedPrice = package.FormattedPrice;
        }
        
        if (!string.IsNullOrEmpty(package.promotion)) {
            item.specialOffer = UIUtility.GetLocal(package.promotion);
        }

        // The text is filled with remaining stock as {0} and refreshTime as {1}. The singular or
        // plural key is chosen from refreshTime, with a different threshold for months than for
        // the other units.
        switch (package.timeUnit) {
            case GameDate.Month:
                if (package.refreshTime <= 1) {
                    item.limitTimeStr = string.Format(UIUtility.GetLocal("PREMIUM/PER_MONTH"), item.inStock, package.refreshTime);
                } else {
                    item.limitTimeStr = string.Format(UIUtility.GetLocal("PREMIUM/PER_MONTHS"), item.inStock, package.refreshTime);
                }
                break;
            case GameDate.Week:
                if (package.refreshTime < 1) {
                    item.limitTimeStr = string.Format(UIUtility.GetLocal("PREMIUM/PER_WEEK"), item.inStock, package.refreshTime);
                } else {
                    item.limitTimeStr = string.Format(UIUtility.GetLocal("PREMIUM/PER_WEEKS"), item.inStock, package.refreshTime);
                }
                break;
            case GameDate.Day:
                if (package.refreshTime < 1) {
                    item.limitTimeStr = string.Format(UIUtility.GetLocal("PREMIUM/PER_DAY"), item.inStock, package.refreshTime);
                } else {
                    item.limitTimeStr = string.Format(UIUtility.GetLocal("PREMIUM/PER_DAYS"), item.inStock, package.refreshTime);
                }
				break;
			case GameDate.Year:
				if (package.refreshTime < 1) {
					item.limitTimeStr = string.Format(UIUtility.GetLocal("PREMIUM/PER_YEAR"), item.inStock, package.refreshTime);
				} else {
					item.limitTimeStr = string.Format(UIUtility.GetLocal("PREMIUM/PER_YEARS"), item.inStock, package.refreshTime);
				}
				break;
        }

        return item;
    }

	/// <summary>
	/// Init also permits InitializeSuccess so a late success after a timeout still reaches Ready.
	/// Ready ignores PurchaseSuccess so late store callbacks do not throw. Ready has no Initialize,
	/// so a successful initialization never runs again.
	/// </summary>
	private void InitStateMachine() {
		var sm = new StateMachine <State, Trigger> (State.Init);

		sm.Configure(State.Init)
			.OnEntry(OnEntryInit)
			.Permit(Trigger.Initialize, State.Initializing)
            .Permit(Trigger.InitializeSuccess, State.Ready)
            .Ignore(Trigger.InitializeError);

		sm.Configure(State.Initializing)
			.OnEntry(OnEntryInitializing)
			.OnExit(OnExitInitializing)
			.Permit(Trigger.InitializeSuccess, State.Ready)
			.Permit(Trigger.InitializeError, State.Init)
			.Permit(Trigger.InitializeTimeout, State.Init);

		sm.Configure(State.Ready)
			.OnEntry(OnEntryReady)
            .Permit(Trigger.Purchase, State.PrePurchasing)
            .Ignore(Trigger.PurchaseSuccess);

		sm.Configure(State.PrePurchasing)
			.OnEntry(OnEntryPrePurchasing)
			.OnExit(OnExitPrePurchasing)
			.Permit(Trigger.PrePurchaseSuccess, State.Purchasing)
			.Permit(Trigger.PrePurchaseError, State.Ready)
            .Permit(Trigger.PrePurchaseTimeout, State.Ready);

		sm.Configure(State.Purchasing)
			.OnEntry(OnEntryPurchasing)
            .OnExit(OnExitPurchasing)
			.Permit(Trigger.PurchaseSuccess, State.Confirming)
            .Permit(Trigger.PurchaseError, State.Ready)
            .Permit(Trigger.PurchaseTimeout, State.Ready);

		sm.Configure(State.Confirming)
			.OnEntry(OnEntryConfirming)
			.OnExit(OnExitConfirming)
			.Permit(Trigger.PurchaseConfirmed, State.Ready)
            .Permit(Trigger.PurchaseConfirmTimeout, State.Ready)
			.Permit(Trigger.PurchaseConfirmError, State.Ready);
		
		m_sm = sm;
	}

	/// <summary>
	/// Runs only after a failed or timed-out initialization. It tells listeners the shop cannot
	/// sell, but only if they were already sent shop data.
	/// </summary>
	private void OnEntryInit(StateMachine<State, Trigger>.Transition transition) {
		if (transition.Trigger == Trigger.InitializeError ||
			transition.Trigger == Trigger.InitializeTimeout) {
			if (m_shopDataUpdated) {
				PremiumDataReady(false);
			}
		}
	}

	/// <summary>
	/// A timeout of 0, the default, arms no timer, so initialization waits for the plugin callback
	/// for as long as it takes.
	/// </summary>
	private void OnEntryInitializing() {
		Debug.Log("IAP initialize begin.");

        float timeout = GameCore.Configuration.GetFloat("IapInitializeTimeout", 0);

        if (timeout > 0) {
            m_timeoutInvoker = Invoker.Instance.Invoke(InitializingTimeout, timeout);
        }

        m_iapInitializeRequestId = ONetworkClient.Instance.Monitor.BeginRequest(MessageId.MSG_PREMIUM_SHOP_BUY_REQ, UIUtility.GetLocal("PREMIUM/INITIALIZE_MSG"), true);

		// Called last, so the timer and request id already exist if the plugin calls back at once.
		OIap.Init();
	}

	/// <summary>
	/// Runs on success, error and timeout alike, so the initialize wait is always closed.
	/// </summary>
	private void OnExitInitializing() {
        if (m_timeoutInvoker != null) {
            Invoker.Instance.CancelInvoke(m_timeoutInvoker);
            m_timeoutInvoker = null;
        }

        ONetworkClient.Instance.Monitor.EndRequest(m_iapInitializeRequestId);
        m_iapInitializeRequestId = 0;
	}

    /// <summary>
    /// Fired without CanFire, which relies on the timer being armed only in Initializing and
    /// cancelled on exit.
    /// </summary>
    private void InitializingTimeout() {
        Debug.LogWarning("IAP initialize timeout.");

        GameUI.Message(UIUtility.GetLocal("PREMIUM/INITIALIZE_TIMEOUT"), GameUI.MessageType.Error);

        m_sm.Fire(Trigger.InitializeTimeout);
    }

	/// <summary>
	/// Readiness is raised here only when shop data came first; otherwise UpdateShop raises it.
	/// Every return to Ready, whether from success, error, timeout or confirmation, closes the
	/// purchase wait and drops the in-flight item.
	/// </summary>
	private void OnEntryReady(StateMachine<State, Trigger>.Transition transition) {
        if (transition.Trigger == Trigger.InitializeSuccess) {
            if (m_shopDataUpdated) {
                PremiumDataReady(true);
            }
        }

        if (m_iapPurchasingRequestId != 0) {
            ONetworkClient.Instance.Monitor.EndRequest(m_iapPurchasingRequestId);
            m_iapPurchasingRequestId = 0;
        }

        m_iapPurchasingItem = null;
	}

	/// <summary>
	/// Defaults to a 30 s timeout. m_iapPurchasingItem must already be set, because it is read
	/// right away. The server reply arrives in HandlePremiumShopPreBuyRsp.
	/// </summary>
	private void OnEntryPrePurchasing() {
		Debug.Log("IAP pre-purchase begin " + m_iapPurchasingItem);

        float timeout = GameCore.Configuration.GetFloat("IapPrePurchaseTimeout", 30);

        if (timeout > 0) {
            m_timeoutInvoker = Invoker.Instance.Invoke(PrePurchasingTimeout, timeout);
        }

        // This request id stays open through Purchasing and Confirming and is closed only in
        // OnEntryReady.
        m_iapPurchasingRequestId = ONetworkClient.Instance.Monitor.BeginRequest(MessageId.MSG_PREMIUM_SHOP_BUY_REQ, "Purchasing " + m_iapPurchasingItem.LocalizedName + "...", true);

		PlayerMessage.SendPremiumShopPreBuyReq(m_iapPurchasingItem.packageId);
	}

	private void OnExitPrePurchasing() {
        if (m_timeoutInvoker != null) {
            Invoker.Instance.CancelInvoke(m_timeoutInvoker);
            m_timeoutInvoker = null;
        }
	}

    private void PrePurchasingTimeout() {
        Debug.LogWarning("IAP pre-purchase timeout " + m_iapPurchasingItem);

        GameUI.Message(string.Format(UIUtility.GetLocal("PREMIUM/PRE_PURCHASE_TIMEOUT"), m_iapPurchasingItem.LocalizedName), GameUI.MessageType.Error);

        m_sm.Fire(Trigger.PrePurchaseTimeout);
    }

	/// <summary>
	/// Defaults to no timeout, so the purchase waits for the store plugin's success or error
	/// callback.
	/// </summary>
	private void OnEntryPurchasing() {
		Debug.Log("IAP purchase begin " + m_iapPurchasingItem);

        float timeout = GameCore.Configuration.GetFloat("IapPurchaseTimeout", 0);

        if (timeout > 0) {
            m_timeoutInvoker = Invoker.Instance.Invoke(PurchasingTimeout, timeout);
        }

		OIap.Buy(m_iapPurchasingItem.Product.id, m_iapPurchasingItem.Store);
	}

	/// <summary>
	/// Cancels only the timer; the purchase wait stays open for Confirming.
	/// </summary>
	private void OnExitPurchasing(StateMachine <State, Trigger> .Transition transition) {
        if (m_timeoutInvoker != null) {
            Invoker.Instance.CancelInvoke(m_timeoutInvoker);
            m_timeoutInvoker = null;
        }
	}

    private void PurchasingTimeout() {
        Debug.LogWarning("IAP purchase timeout " + m_iapPurchasingItem);

        GameUI.Message(string.Format(UIUtility.GetLocal("PREMIUM/PURCHASE_TIMEOUT"), m_iapPurchasingItem.LocalizedName), GameUI.MessageType.Error);

        m_sm.Fire(Trigger.PurchaseTimeout);
    }

	/// <summary>
	/// Defaults to a 10 s timeout. The coroutine keeps polling until the state leaves Confirming.
	/// </summary>
	private void OnEntryConfirming() {
        float timeout = GameCore.Configuration.GetFloat("IapConfirmTimeout", 10);

        if (timeout > 0) {
            m_timeoutInvoker = Invoker.Instance.Invoke(ConfirmingTimeout, timeout);
        }
        
        StartCoroutine(PurchaseConfirmProcess());
    }

	private void OnExitConfirming() {
        if (m_timeoutInvoker != null) {
            Invoker.Instance.CancelInvoke(m_timeoutInvoker);
            m_timeoutInvoker = null;
        }
	}

    /// <summary>
    /// Sends the same confirm request again and again while in Confirming. Each wait is padded so
    /// that sends are at least `wait` seconds apart. Example: wait 2 and a 0.5 s round trip gives a
    /// 1.5 s pause; a 3 s round trip gives none. The loop ends when a buy response, an error or the
    /// timeout leaves Confirming.
    /// </summary>
    private IEnumerator PurchaseConfirmProcess() {
		Debug.Log("Purchase confirm process " + m_iapPurchasingItem);

        float wait = GameCore.Configuration.GetFloat("IapConfirmProcessWait", 2);

        MsgPremiumShopConfirmReq req = new MsgPremiumShopConfirmReq();
        
        req.packageId = m_iapPurchasingItem.packageId;
		req.developmentMode = m_iapPurchasingDevelopmentMode;

        MessageBody body = new MessageBody();
        
        body.premiumShopConfirmReq = req;

		float tp = DebugUtility.Now;

        while (m_sm.State == State.Confirming) {
            yield return StartCoroutine(ONetworkClient.Instance.WaitForRequest(MessageId.MSG_PREMIUM_SHOP_CONFIRM_REQ, body));

            // State is checked again after the round trip, because the response handler may have
            // moved to Ready while the request was pending.
            if (m_sm.State == State.Confirming) {

				float elapse = DebugUtility.Now - tp;

				if (wait > elapse) {
					yield return new WaitForSeconds(wait - elapse);
				}

                tp = DebugUtility.Now;
            }
        }

		Debug.Log("Purchase confirm process end " + m_iapPurchasingItem);
    }

    /// <summary>
    /// Leaves Confirming, which stops the polling loop at its next state check.
    /// </summary>
    private void ConfirmingTimeout() {
        Debug.LogWarning("IAP purchase confirm timeout " + m_iapPurchasingItem);

        GameUI.Message(string.Format(UIUtility.GetLocal("PREMIUM/CONFIRM_PURCHASE_TIMEOUT"), m_iapPurchasingItem.LocalizedName), GameUI.MessageType.Error);

        m_sm.Fire(Trigger.PurchaseConfirmTimeout);
    }

    /// <summary>
    /// Category last passed to OpenShop; it is null until OpenShop runs.
    /// </summary>
    public string shopTypeStr {
        get {
            return defCategory;
        }
    }

	/// <summary>
	/// Leaves the shop context. If the screen underneath is the alliance join list, that list is
	/// requested again. It always returns false.
	/// </summary>
	public bool TurnBack() {
		ClientContext.Instance.SwitchOut(ContextNodeType.None);
        
        switch (ClientContext.Instance.GetStackTopType()) {
			case ContextNodeType.Mail:
				break;
			case ContextNodeType.PvpSetup:
				break;
			case ContextNodeType.AllianceJoin:
				AllianceMessage.SendAllianceListReq();
				break;
			case ContextNodeType.AllianceMain:
				break;
		}

		return false;
	}

    //Implement of Interface IStorePremiumInforProvider ---------------------------------
    public IList<UIStoreItemPremiumInfo> GetStorePremiumItems(string shopType = null) {
        // Lists valid packages, only from one category when shopType is given, built with the
        // player's records and sorted by the item comparer.
        List<UIStoreItemPremiumInfo> items = new List<UIStoreItemPremiumInfo>();

        foreach (var item in s_resPremiumPackages) {
            if (!string.IsNullOrEmpty(shopType) && item.Value.category != shopType) {
                continue;
            }

            if (!item.Value.IsValid) {
                continue;
            }

            UIStoreItemPremiumInfo itemInfo = CreatePremiumItem(item.Value, GetPremiumRecord(item.Value.packageId));
            
            if (itemInfo == null) {
                continue;
            }

            items.Add(itemInfo);
        }

        items.Sort(new UIStoreItemPremiumInfo.Comparer());

        return items;
    }

    /// <summary>
    /// Cash packages need the platform to allow purchases and the machine to be in Ready, the only
    /// state that permits Purchase. The item is stored before Fire because the PrePurchasing entry
    /// reads it. Other currencies go straight to the server, and the reply arrives in
    /// HandlePremiumShopBuyRsp.
    /// </summary>
    public void BuyItem(string itemId) {
        ResPremiumPackage resPremium = GetPremiumPackage(itemId);

        if (resPremium == null || !resPremium.IsValid) {
            GameUI.Message(UIUtility.GetLocal("PREMIUM/INVALID_ITEM"), GameUI.MessageType.Error);
            return;
        }
        
        if (resPremium.currency == GameThing.GameCashCurrency) {
			if (!OIap.CanMakePurchases || !m_sm.CanFire(Trigger.Purchase)) {
				Debug.LogWarning("You can't make purchase at the moment. CanMakePurchases=" + OIap.CanMakePurchases + " State=" + m_sm.State);

                GameUI.Message(UIUtility.GetLocal("PREMIUM/CAN_NOT_MAKE_PURCHASE"), GameUI.MessageType.Error);
                return;
            }

            m_iapPurchasingItem = resPremium;
			m_sm.Fire(Trigger.Purchase);
        } else {
            PlayerMessage.SendPremiumShopBuyReq(itemId);
        }
    }
    
    /// <summary>
    /// Opens the dialog named in the package's DialogName column. It returns false when the package
    /// id is unknown.
    /// </summary>
    public bool ShowDetail(string itemId) {
        UIStoreItemPremiumDetail detailInfo = GetDetail(itemId);

        if (detailInfo != null) {
            ResPremiumPackage resPremium = GetPremiumPackage(itemId);

            if (resPremium != null) {
                GameUI.OpenDialog(resPremium.dialogName, detailInfo);

                return true;
            }
        }
        
        return false;
    }

    /// <summary>
    /// Gems are read directly, and cash always passes. Other currencies are mapped to a resource
    /// type; if none matches, the owned amount stays 0, so only a price of 0 or less is affordable.
    /// </summary>
    public bool CanAfford(int price, GameThing currency) {
        int ownedCurrency = 0;

        if (currency == GameThing.GameGemCurrency) {
            ownedCurrency = PlayerMgr.Instance.GetLocalPlayer().gemCurrency;
        }
        else {
            if (currency == GameThing.GameCashCurrency) {
                // NOTE: Special value
                return true;
            }
            ResourceType limitedResType = SnapshotUtility.GetResTypeFromGameThing(currency);

            if (limitedResType != ResourceType.ResNone) {
                ownedCurrency = PlayerMgr.Instance.GetLocalPlayer().GetResource(limitedResType);
            }
        }

        return ownedCurrency >= price;
    }

    /// <summary>
    /// Buy confirmation goes to BuyItem unless buyCb is given. Unlike CreatePremiumItem, remaining
    /// stock here subtracts the recorded count without looking at the reset timer.
    /// </summary>
    public UIStoreItemPremiumDetail GetDetail(string itemId, Action<string> buyCb = null) {
        ResPremiumPackage resPremium = GetPremiumPackage(itemId);

        if (resPremium == null) {
            return null;
        }

        UIStoreItemPremiumDetail itemDetail = new UIStoreItemPremiumDetail();
        itemDetail.id = resPremium.packageId;
        itemDetail.desc = resPremium.LocalizedDesc;
        
        itemDetail.name = resPremium.LocalizedName;
        itemDetail.qty = resPremium.LocalizedQTY;
        
        itemDetail.icon = resPremium.icon;
        itemDetail.inStock = resPremium.stock;

		if (buyCb == null) {
			itemDetail.OnBuyConfirm += BuyItem;
		} else {
	    	itemDetail.OnBuyConfirm += buyCb;
		}

        if (!string.IsNullOrEmpty(resPremium.promotion)) {
            itemDetail.specialOffer = UIUtility.GetLocal(resPremium.promotion);
        }

        if (resPremium.stock >= 0) {
            PremiumRecord record = GetPremiumRecord(resPremium.packageId);
            
            if (record == null) {
                itemDetail.inStock = resPremium.stock;
            } else {
                itemDetail.inStock = resPremium.stock - record.count;
            }
        }
        
        itemDetail.premiumType = resPremium.currency;

        if (!itemDetail.isRealMoney) {
            itemDetail.canAfford = CanAfford(resPremium.price, resPremium.currency);
            itemDetail.priceIcon = SnapshotUtility.GetIconStrFromGameThing(resPremium.currency);
            itemDetail.price = resPremium.price;
        } else {
            itemDetail.canAfford = true;
            itemDetail.formattedPrice = resPremium.FormattedPrice;
        }

        itemDetail.itemList = new List<UIGameThingInfo>();
        
        foreach (GameThingInfo pkvp in resPremium.things) {
            // NOTE: Special handling monthly card (package)
            if (pkvp.thing == GameThing.GameMonthlyPackage){
                int pkgDay = ItemMgr.GetMonthlyPackageDay(pkvp.key);
                IList<GameThingInfo> gtis = ItemMgr.GetTotalRewardsOfMonthlyPackage(pkvp.key);

                foreach (GameThingInfo gi in gtis) {
                    UIPackageItemInfo puii = new UIPackageItemInfo();
                    SnapshotUtility.GtToCombatReward(gi, puii, null, false);
                    puii.overTimeStr = string.Format(UIUtility.GetLocal("SHOP/MONTHLY_OVER_USE"), pkgDay);
                    itemDetail.itemList.Add(puii);
                }
            }else{
                UIPackageItemInfo uii = new UIPackageItemInfo();

                SnapshotUtility.GtToCombatReward(pkvp, uii);
                itemDetail.itemList.Add(uii);                
            }
        }

        return itemDetail;
    }

    /// <summary>
    /// Also starts store initialization if it has not started. Text keys come from the upper-cased
    /// category: "weekly" reads "STORE/WEEKLY_PROMOTION_TITLE". Details follow the sorted item
    /// order.
    /// </summary>
    public UIPromotionInfo GetPromotionInfo(string category) {
        if (m_sm.CanFire(Trigger.Initialize)) {
            m_sm.Fire(Trigger.Initialize);
        }

        UIPromotionInfo info = new UIPromotionInfo();
        
        info.available = GetCategoryAvailableCount(category);
        info.title = UIUtility.GetLocal("STORE/" + category.ToUpper() + "_PROMOTION_TITLE");
        info.limitInfo = UIUtility.GetLocal("STORE/" + category.ToUpper() + "_PROMOTION_INFO");
        info.packages = new List<UIStoreItemPremiumDetail>();

        IList<UIStoreItemPremiumInfo> items = GetStorePremiumItems(category);

        foreach (UIStoreItemPremiumInfo item in items) {
            UIStoreItemPremiumDetail detail = GetDetail(item.id);

            if (detail == null) {
                continue;
            }

            info.packages.Add(detail);
        }

        return info;
    }

    public void PushPromotion(string category, string context) {
    }
}
