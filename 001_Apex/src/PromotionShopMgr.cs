/*
 * Runs the promotion packages that the local player's campaign triggers unlock, as a lazily
 * created singleton that survives scene loads. Launch hooks PremiumShopMgr's buy and update
 * responses and requests shop data; after the first update response, Update keeps pushing this
 * object to the common UI, which reads GetBuffs. Choosing a buff entry calls OpenPveShop, which
 * requests fresh premium data and, once it arrives, fills the shared m_info for the focused
 * trigger and opens the "PromotionNew" dialog. A purchase goes through OnBuy and OnPackageBought,
 * which grant new heroes locally and rebuild m_info in place.
 */
using System;
using System.Collections.Generic;
using I2.Loc;
using net.velmevel.proto;
using UnityEngine;

public class PromotionShopMgr : MonoBehaviour, IUICommonBuffInfoProvider, IUICommonPromotionInfoProvider
{
	public event System.Action OnBuffInfoUpdate = delegate () { };

	/// <summary>
	/// Update raises updateStep by one per frame while it is below this value, so from 0 the common
	/// UI is refreshed on the 101st frame.
	/// </summary>
	private const int UPDATE_STEP = 100;
	/// <summary>
	/// Set by a buy response so the refresh comes quickly: 98 goes to 99, then to 100, and the
	/// third frame runs the refresh.
	/// </summary>
	private const int REFRESH_TTEP = 98;

	private static PromotionShopMgr s_instance = null;

	/// <summary>
	/// The first read needs a local player, because the campaign trigger handler is attached to it
	/// at that point.
	/// </summary>
	public static PromotionShopMgr Instance
	{
		get
		{
			if (s_instance == null)
			{
				GameObject obj = new GameObject("PromotionShopMgr");
				s_instance = obj.AddComponent<PromotionShopMgr>();
                DontDestroyOnLoad(obj);

				Player player = PlayerMgr.Instance.GetLocalPlayer();
				player.OnCampaignTrigger += s_instance.OnTriggerCampaign;
			}

			return s_instance;
		}
	}

	/// <summary>
	/// Keeps Update idle until the first premium update response arrives; Launch sets it back to
	/// false.
	/// </summary>
	private bool m_firstTimeInit = false;

	private int updateStep = 0;
	/// <summary>
	/// The campaign trigger whose packages the dialog shows; OnDetail sets it to -1, so no trigger
	/// event matches it.
	/// </summary>
	private int m_focusId;

	public void OpenPveShop(int id)
	{
		// Removing the handler before adding it keeps repeated calls from stacking subscriptions.
		// The dialog only opens once the requested data comes back.
		m_focusId = id;

		PremiumShopMgr.Instance.PreOpenPromotionShop();
		PremiumShopMgr.Instance.PremiumDataReady -= HandlePveUpdateEnd;
		PremiumShopMgr.Instance.PremiumDataReady += HandlePveUpdateEnd;
		PlayerMessage.SendPremiumShopUpdateReq();
	}

	private void HandlePveUpdateEnd(bool ready)
	{
		// Unsubscribes first, so each request is handled exactly once, whether it succeeds or
		// fails.
		PremiumShopMgr.Instance.PremiumDataReady -= HandlePveUpdateEnd;
		if (!ready)
		{
			GameUI.Message(UIUtility.GetLocal("NETWORK_FAILED_MSG"), GameUI.MessageType.Error);
			return;
		}
		RefreshPackagesInfo();
		GameUI.OpenDialogResult result = GameUI.OpenDialog("PromotionNew", m_info, string.Empty);
	}

	private void OnTriggerCampaign(int id, long finishPoint)
    {
		// Only the trigger shown in the dialog is rebuilt in place. OnBuffInfoUpdate is raised for
		// every trigger, so the buff list is read again.
		if (id == m_focusId)
		{
			RefreshPackagesInfo();
			m_info.TriggerRefresh();
		}
        OnBuffInfoUpdate();
	}

	public void Launch()
	{
		m_firstTimeInit = false;
		PremiumShopMgr.Instance.PremiumBuyRsp += OnPremiumBuyRsp;
		// The update handler is removed and re-added, so calling Launch again does not double it.
		PremiumShopMgr.Instance.PremiumUpdateRsp -= OnPremiumUpdateRsp;
		PremiumShopMgr.Instance.PremiumUpdateRsp += OnPremiumUpdateRsp;
		PlayerMessage.SendPremiumShopUpdateReq();
	}

	private void OnDestroy()
	{
		// During application quit the unsubscription is skipped, so PremiumShopMgr and PlayerMgr
		// are not accessed then.
		if (!GameCore.IsQuiting)
		{
			PremiumShopMgr.Instance.PremiumBuyRsp -= OnPremiumBuyRsp;
			PremiumShopMgr.Instance.PremiumUpdateRsp -= OnPremiumUpdateRsp;
			PlayerMgr.Instance.GetLocalPlayer().OnCampaignTrigger -= OnTriggerCampaign;
		}
	}

    private void OnPremiumBuyRsp()
	{
		updateStep = REFRESH_TTEP;
	}

	private void OnPremiumUpdateRsp()
	{
		m_firstTimeInit = true;
		UpdateBuffsCommon();
	}

	private void UpdateBuffsCommon()
	{
		GameUICommon commonUI = GameUI.Common;
		// When GameUI.Common is null, nothing is pushed and the next cycle tries again.
		if (commonUI != null)
		{
			commonUI.SetCommonPromotion(this);
		}
	}

	private void Update()
	{
        // Each cycle runs 101 frames: the counter climbs from 0 to 100, then resets and pushes, as
        // UPDATE_STEP describes.
        if (!m_firstTimeInit)
        {
            return;
        }
        if (updateStep < UPDATE_STEP)
        {
            updateStep++;
            return;
        }
        updateStep = 0;
        UpdateBuffsCommon();
	}

	/// <summary>
	/// The same object is handed to the dialog, so RefreshPackagesInfo rewrites it in place and
	/// TriggerRefresh is raised on it afterwards.
	/// </summary>
	private UIPromotionPackagesInfo m_info = new UIPromotionPackagesInfo();

	private void RefreshPackagesInfo()
	{
		UIPromotionPackagesInfo info = m_info;
		// A default title and an empty list are set first, so an unknown trigger id leaves the
		// dialog with no packages.
		info.title = "STORE/PROMOTION_TITLE";
		info.packages = new List<UIStoreItemPremiumDetail>();

		ResCampaignTrigger resTrigger = CampaignTriggerMgr.GetInfo(m_focusId);
		if (resTrigger == null)
		{
			Debug.LogError("campaign trigger id is incorrect: " + m_focusId.ToString());
			return;
		}
		Player player = PlayerMgr.Instance.GetLocalPlayer();
		int countDown = 0;
		if (player != null)
		{
			if (player.m_campaignFinishTriggers.ContainsKey(resTrigger.id))
			{
				// The end time is the stored finish time in milliseconds plus activeHour converted
				// through ONE_HOUR_SECOND and times 1000. countDown is the number of seconds from
				// now until then. It stays 0 when the player has no record for the trigger, and it
				// goes negative once the time has passed.
				System.DateTime startTime = OUtility.MsToLocalTime(player.m_campaignFinishTriggers[resTrigger.id] + (Mathf.RoundToInt(resTrigger.activeHour * OUtility.ONE_HOUR_SECOND)) * 1000L);
				System.DateTime now = OUtility.Now;
				countDown = (int)(startTime - now).TotalSeconds;
			}
		}
		info.title = resTrigger.title;
		// Each of the two package slots is added only when PremiumShopMgr returns a detail for it.
		// Both get the same countdown and their own localized old-price text.
		UIStoreItemPremiumDetail packageDetail = PremiumShopMgr.Instance.GetDetail(resTrigger.activePackageId1, OnBuy);
		if (packageDetail != null)
		{
			packageDetail.lastDayTimeStr = UIUtility.GetLocal("STORE_NEW/PACKAGE_LEFT_TIME");
			packageDetail.promotionLeftTime = countDown;
			packageDetail.oldFormattedPrice = UIUtility.GetLocal(resTrigger.text1);
			info.packages.Add(packageDetail);
		}
		packageDetail = PremiumShopMgr.Instance.GetDetail(resTrigger.activePackageId2, OnBuy);
		if (packageDetail != null)
		{
			packageDetail.lastDayTimeStr = UIUtility.GetLocal("STORE_NEW/PACKAGE_LEFT_TIME");
			packageDetail.promotionLeftTime = countDown;
			packageDetail.oldFormattedPrice = UIUtility.GetLocal(resTrigger.text2);
			info.packages.Add(packageDetail);
		}
		info.endTimer = countDown;
	}

	private void OnBuy(string id)
	{
		// Remembers the bought id for OnPackageBought; the handler is removed before it is added,
		// so repeated buys do not stack it.
		m_lastBuy = id;
		PremiumShopMgr.Instance.PremiumBuyRsp -= OnPackageBought;
		PremiumShopMgr.Instance.PremiumBuyRsp += OnPackageBought;
		PremiumShopMgr.Instance.BuyItem(id);
	}

	private void OnSummonClicked(Hero hero, UIHeroSummonedInfo summonedInfo)
	{
		GameUI.OpenDialogResult result = GameUI.OpenDialog("SNAPSHOT/HERO_BUY_PANEL_HEADLINE", summonedInfo, string.Empty);
	}

	/// <summary>
	/// Cleared after each handled purchase, so a later buy response without a new OnBuy grants
	/// nothing.
	/// </summary>
	string m_lastBuy = null;

	/// <summary>
	/// Runs on the buy response: it grants any heroes in the last package locally (OnSummonClicked
	/// shows each new one), then rebuilds the displayed list.
	/// </summary>
	private void OnPackageBought()
	{
		Player player = PlayerMgr.Instance.GetLocalPlayer();
		HeroMgr heroMgr = player.HeroMgr;

		if (m_lastBuy != null)
		{
			var res = PremiumShopMgr.Instance.GetPremiumPackage(m_lastBuy);
			if (res != null)
			{
				foreach (var thingInfo in res.things)
				{
					if (thingInfo.thing == GameThing.GameHero)
					{
						// Only heroes not already owned are added. NotifyNewHeroGet still runs for
						// every hero entry in the package.
						if (heroMgr.GetHero(thingInfo.key) == null)
						{
							// The summon dialog handler is attached just around this AddHero, so
							// only heroes granted here open it.
							heroMgr.getNewHero += OnSummonClicked;
							heroMgr.AddHero(new Hero(HeroMgr.GetSummonedHeroInfo(thingInfo.key, HeroState.HERO_STATE_READY)));
							heroMgr.getNewHero -= OnSummonClicked;
						}
						ChestSnapshot.NotifyNewHeroGet(thingInfo.key, false);
					}
				}
			}
			m_lastBuy = null;
		}
		// Detaching makes one OnBuy lead to one handling. The list is then rebuilt and the dialog
		// notified.
		PremiumShopMgr.Instance.PremiumBuyRsp -= OnPackageBought;
		RefreshPackagesInfo();
		m_info.TriggerRefresh();
	}

	private void OnDetail(string id)
	{
		// The focus is cleared even when id is null. The prefix is stripped before the remaining
		// id goes to ShowDetail.
		m_focusId = -1;
		if (id == null)
		{
			return;
		}
		bool result = PremiumShopMgr.Instance.ShowDetail(id.Replace("STORE/DETAIL_PAGE/", string.Empty));
	}

	/// <summary>
	/// One entry per campaign trigger whose packages are still on offer, with the seconds left;
	/// entering one opens that trigger's packages.
	/// </summary>
	public IList<UICommonBuffInfo> GetBuffs()
	{
		List<UICommonBuffInfo> buffs = new List<UICommonBuffInfo>();
		Player player = PlayerMgr.Instance.GetLocalPlayer();
		if (player == null)
		{
			return buffs;
		}
		foreach (KeyValuePair<int, long> finish in player.m_campaignFinishTriggers)
		{
			ResCampaignTrigger resTrigger = CampaignTriggerMgr.GetInfo(finish.Key);
			if (resTrigger == null)
			{
				continue;
			}
			// Uses the same end-time formula as RefreshPackagesInfo. Triggers missing from
			// CampaignTriggerMgr, or with no seconds left, produce no entry.
			System.DateTime endTime = OUtility.MsToLocalTime(finish.Value + (Mathf.RoundToInt(resTrigger.activeHour * OUtility.ONE_HOUR_SECOND)) * 1000L);
			int leftTime = (int)(endTime - OUtility.Now).TotalSeconds;
			if (leftTime <= 0)
			{
				continue;
			}
			UICommonPromotionInfo info = new UICommonPromotionInfo();
			// The trigger id is put into the entry Id; for trigger 12 this gives
			// "STORE_UPDATE/CAMPAIGN_ASSISTANT/12", which OnCampaignAssistant turns back into 12.
			info.Id = "STORE_UPDATE/CAMPAIGN_ASSISTANT/" + resTrigger.id;
			info.icon = resTrigger.icon;
			info.leftTime = leftTime;
			info.enterCallback = OnCampaignAssistant;
			buffs.Add(info);
		}
		return buffs;
	}

	private void OnCampaignAssistant(string id)
	{
		// int.Parse throws if what is left after removing the prefix is not a number.
		var numid = int.Parse(id.Replace("STORE_UPDATE/CAMPAIGN_ASSISTANT/", string.Empty));
        OpenPveShop(numid);
	}
}
