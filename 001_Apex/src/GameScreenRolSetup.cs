/*
 * Extends the combat setup screen with campaign details from an IRolSetupInfoProvider, such as
 * tries, tier, chest icons, a rule dialog and a reset countdown. InitInfoProvider subscribes to
 * OnRolDataUpdate and shows the updating indicator. HandleRoundItemUpdate then fills the base
 * content, resources and SetRolInfo, which starts m_timer. Update ticks the timer, and UpdateTime
 * refreshes the label and asks the provider for fresh data once the countdown reaches zero. Item
 * press and release show and hide rolTips.
 */
using UnityEngine;


public class GameScreenRolSetup : GameScreenCombatSetupBase
{
	public UIButton btnRule;

	IRolSetupInfoProvider m_infoProvider;
	public Transform updateRoot;
	public Transform rolInfoRoot;
	public GameObject[] rolTestGroup;
	public UIProgressBar rolProgress;
	public UILabel triesValue;
	public UISprite[] chestIcons;
	public UILabel resetTime;
	/// <summary>
	/// Kept from SetRolInfo so the rule button can show this campaign's rule title and content.
	/// </summary>
	UIRolCampaignInfo m_rolInfo;
	public GameTimer m_timer;

    public UIPopLootRolTips rolTips;

    /// <summary>
    /// UpdateTime runs only on frames where m_timer.Update() returns true.
    /// </summary>
    void Update() {
		if (m_timer != null && m_timer.Update()) {
			UpdateTime();
		}

	}


	void UpdateTime() {
		if (m_timer == null)
			return;
		var remaining = m_timer.Remaining;
		if (resetTime != null)
			resetTime.text = OUtility.GetFriendlyTimeString(remaining);

		// When the countdown reaches zero, the provider is asked for new data, which comes back
		// through OnRolDataUpdate.
		if (remaining == 0 && m_infoProvider != null)
			m_infoProvider.ReqUpdate ();
	}

	protected override void InitButtons ()
	{
		base.InitButtons ();
		if (btnRule != null) {
			EventDelegate.Add (btnRule.onClick, OnBtnRuleClick);
		}
	}

	void OnBtnRuleClick()
	{
		if (m_rolInfo != null) {
			var info = new UIRuleInfo ();
			info.title = m_rolInfo.ruleTitle;
			info.content = m_rolInfo.ruleContent;
			GameUI.OpenDialog ("Rule",info, string.Empty);
		}
	}
	
	void SetRolInfo() {
		if (m_infoProvider == null)
			return;
		var rolInfo = m_infoProvider.GetCampaignInfo () as UIRolCampaignInfo;
		if (rolInfo == null)
			return;
		m_rolInfo = rolInfo;

		if (rolProgress != null) {
			// The bar is always set to full here.
			rolProgress.value = 1;
		}

		if (triesValue != null) {
			triesValue.text = string.Format(UIUtility.GetLocal("CAMPAIGN/TRY_TIMES_COLON"), rolInfo.triesLeft, rolInfo.triesCapacity);
		}

		if (labelCampainName != null) {
			// Appends the tier to the label's current text, after a space.
			labelCampainName.text = labelCampainName.text + " " + rolInfo.tier;
		}

		if (chestIcons != null) {
			string icon = rolInfo.availableIcon;
			for (int i = 0; i < chestIcons.Length; i++) {
				chestIcons [i].spriteName = icon;
			}
		}

		// The timer is replaced on every data update. The label is filled right away only for a
		// positive reset time, and otherwise it waits for Update.
		m_timer = new GameTimer (rolInfo.resetTime);
		if (rolInfo.resetTime > 0) {
			UpdateTime ();
		}
	}

	void HandleRoundItemUpdate() {
		if (updateRoot != null) {
			NGUITools.SetActive (updateRoot.gameObject, false);
		}
		if (rolInfoRoot != null) {
			NGUITools.SetActive (rolInfoRoot.gameObject, true);
		}
		
		// SetRolInfo runs last, so its label and icon changes apply on top of the base SetContent.
		SetContent();
		SetResource (false);

		SetRolInfo ();
	}

	protected override void InitInfoProvider (object value)
	{
		base.InitInfoProvider (value);
		
		m_infoProvider = value as IRolSetupInfoProvider;
		if (m_infoProvider == null)
		{
			Debug.LogError("Passby of screen \"RolSetup\" should implement IRolSetupInfoProvider");
			return;
		}
		
		m_infoProvider.OnRolDataUpdate += HandleRoundItemUpdate;
		if (updateRoot != null) {
			NGUITools.SetActive (updateRoot.gameObject, true);
		}
		if (rolInfoRoot != null) {
			NGUITools.SetActive (rolInfoRoot.gameObject, false);
		}

		// The objects in rolTestGroup are active exactly when IsTestGroup() returns false.
		var bTestGroup = !m_infoProvider.IsTestGroup();
		foreach (var obj in rolTestGroup) {
			NGUITools.SetActive(obj, bTestGroup);
		}
	}

	protected override void RemoveInfoProvider ()
	{
		base.RemoveInfoProvider ();


		// Detaches the handler added in InitInfoProvider, so a removed provider can't refresh this
		// screen.
		if (m_infoProvider != null) {
			m_infoProvider.OnRolDataUpdate -= HandleRoundItemUpdate;
		}
		m_infoProvider = null;
	}

    void OnItemPress(UIRolTipsHelper rolItem)
    {
        // A null item or a null detail hides any open tip instead of showing stale data.
        if (rolItem == null) {
            HideToolTips();
            return;
        }

        var detail = m_infoProvider.GetRolTips(rolItem.index);
        if (detail == null) {
            HideToolTips();
            return;
        }

        // Converts the pressed item's position into this screen's local space for the popup.
        Vector3 tempPos = UIUtility.GetLocaltionPosition(this.transform, rolItem.transform);
        ShowRolTips(tempPos, detail);
    }

    void OnItemRelease(UIRolTipsHelper rolItem)
    {
        HideToolTips();
    }

    public void ShowRolTips(Vector3 tempPos, UIRolTipsInfo detail)
    {
        if (rolTips != null)
        {
            // The info is set before activation, and the position is set after it. The sound plays
            // even when rolTips is unassigned.
            rolTips.SetInfo(detail);
            NGUITools.SetActive(rolTips.gameObject, true);
            rolTips.SetPopPosition(tempPos);
        }

        SoundMgr.PlayUISound("show_item_tips");
    }

    public void HideToolTips()
    {
        if (rolTips != null)
        {
            NGUITools.SetActive(rolTips.gameObject, false);
        }
    }
}
