/*
 * Drives the campaign chapter screen, which shows either a map view or one chapter with its
 * difficulty tabs. The screen manager passes in a provider through PassbyObject. InitInfoProvider
 * detaches the previous provider's events, resets the map view with SetContent, subscribes to the
 * chapter, notice and back-to-map events, and then asks the provider to start updating. Provider
 * events move the screen between views: HandleChapterSelected shows the chapter panel and tabs,
 * and HandleBackToMap restores the map view. The click handlers return early without a provider,
 * and the back, city and difficulty actions also need ButtonMgr to approve the named action first.
 */
using UnityEngine;

/// <summary>
/// 战役选章界面
/// </summary>
public class GameScreenCampaign : MonoBehaviour, IGameResourceUpdate, IGameScreen
{
	public Transform hardLevelMenu;
	public Transform chapterInfoRoot;
	public UIButton btnBack;
	public UILabel chapterName;
	
	public UIButton btnCity;
	public UIButton btnCityTop;

	public TabManager tabMgr;
	/// <summary>
	/// Holds one lock button per difficulty tab, indexed like tabMgr.tabs. When assigned, it needs
	/// at least three entries, because InitButtons reads slots 1 and 2 and UpdateTabStatus reads
	/// one slot per tab.
	/// </summary>
	public UIButton[] lockHardLevels;
	
	public Transform noticeRoot;
	public UILabel noticeValue;
	

	public UIGameResourcePanel resourceRoot;
	
	/// <summary>
	/// Set only through PassbyObject; handlers that use it return early while it is null.
	/// </summary>
	public ICampaignInfoProvider m_infoProvider = null;
	
	#region IGameScreen implementation
	public void OnVisibleWithoutTransition ()
	{
	}

	public bool BeginTransitionIn ()
	{
		return false;
	}

	public bool BeginTransitionOut ()
	{
		// Hides the shared top-right menu that SetContent turned on before the screen is left, and
		// still reports no exit transition.
		if(GameUI.Common != null)
		{
			GameUI.Common.SetTopRightMenu(false);
		}
		
		return false;
	}

	public void HandleResourceUpdate ()
	{
		// Refreshes the resource panel without the initial flag that SetContent passes.
		SetResource();
	}

	public object PassbyObject {
		set {
			// Assigning a provider rebuilds the whole screen through InitInfoProvider.
			InitInfoProvider(value);
		}
	}
	#endregion
	
	void Awake()
	{
		// Buttons are wired only here, so assigning a new provider adds no duplicate click
		// handlers.
		InitButtons();
	}
	
	protected virtual void InitButtons()
	{
		if(btnBack != null)
		{
			EventDelegate.Add(btnBack.onClick, HandleBtnBackClick);
		}
		
		if(btnCity != null)
		{
			EventDelegate.Add(btnCity.onClick, this.HandleBtnCityClick);
		}
		
		if(btnCityTop != null)
		{
			EventDelegate.Add(btnCityTop.onClick, this.HandleBtnCityClick);
		}

		if (lockHardLevels != null)
		{
			// Slot 0 gets no handler; slots 1 and 2 show the elite and hell lock messages.
			if (lockHardLevels [1] != null) {
				EventDelegate.Add (lockHardLevels [1].onClick, HandleLockEliteClick);
			}
			
			if (lockHardLevels [2] != null) {
				EventDelegate.Add (lockHardLevels [2].onClick, HandleLockHellClick);
			}
		}
	}
	
	void HandleLockEliteClick()
	{
		if(m_infoProvider == null)
		{
			return;
		}
		
		UIChapterInfo chapter = m_infoProvider.GetCurChapterInfo();
		
		// The message key is built from the chapter number, so chapter 3 reads
		// TUTORIAL/ELITE_MASK_MESSAGE_3.
		GameUI.Message( UIUtility.GetLocal("TUTORIAL/ELITE_MASK_MESSAGE_" + chapter.chapterNo, false), 
		               GameUI.MessageType.Warning);
		
	}
	
	void HandleLockHellClick()
	{
		if(m_infoProvider == null)
		{
			return;
		}
		
		UIChapterInfo chapter = m_infoProvider.GetCurChapterInfo();

		GameUI.Message( UIUtility.GetLocal("TUTORIAL/HELL_MASK_MESSAGE_" + chapter.chapterNo, false), 
		               GameUI.MessageType.Warning);
		
	}
	void HandleBtnBackClick()
	{
		if(m_infoProvider == null)
		{
			return;
		}
		
		// ButtonMgr may veto the action, in which case the provider is not told to leave.
		if(ButtonMgr.Instance.NotifyButtonActivate("CampaignTurnBack"))
		{
			m_infoProvider.BackToMap();
		}
		
	}
	
	void HandleBtnCityClick()
	{
		if(m_infoProvider == null)
		{
			return;
		}
		if(ButtonMgr.Instance.NotifyButtonActivate("RegionBackCity"))
		{
			m_infoProvider.BackToCity();
		}
	}
	
	/// <summary>
	/// Puts the screen in map view: the resource panel and top-right menu are turned on, and the
	/// chapter panel, difficulty menu and back button are turned off. It then refreshes the notice
	/// badge and initialises the resource panel.
	/// </summary>
	protected virtual void SetContent()
	{
		if (GameUI.Common != null)
		{
			GameUI.Common.SetTopRightMenu(true);
		}

		if (resourceRoot != null)
		{
			NGUITools.SetActive(resourceRoot.gameObject, true);
		}
		
		if(hardLevelMenu != null)
		{
			NGUITools.SetActive(hardLevelMenu.gameObject, false);
		}
		
		if(chapterInfoRoot != null)
		{
			NGUITools.SetActive(chapterInfoRoot.gameObject, false);
		}
		
		if(btnBack != null)
		{
			NGUITools.SetActive(btnBack.gameObject, false);
		}
		
		HandleCityNoticeUpdate();
		
		SetResource(true);
	}
	
	/// <summary>
	/// Fills a chapter list item by looking up child objects named chapterNo, chapterName and icon;
	/// any child that is missing is skipped.
	/// </summary>
	private void SetChapterItemInfo(Transform tran, UIChapterInfoBaseInfo baseIfno)
	{
		Transform t = tran.FindChild("chapterNo");
		if(t != null)
		{
			UILabel l = t.GetComponent<UILabel>();
			l.text = UIUtility.GetLocal("CHAPTER/CHAPTER_COLON", false) + 
				UIUtility.GetLocal("ROMAN_NUMBER/" + baseIfno.chapterNo, false);
		}
		
		t = tran.FindChild("chapterName");
		if(t)
		{
			UILabel l = t.GetComponent<UILabel>();
			l.text = UIUtility.GetLocal(baseIfno.chapterName, false);
		}
		
		Transform icon = tran.FindChild("icon");
		if(icon != null)
		{
			UIUtility.SetImage(icon, baseIfno.chapterIcon, null);
		}
	}
	
	private void HandleCityNoticeUpdate()
	{
		if(m_infoProvider == null)
		{
			return;
		}
		
		int notice = m_infoProvider.GetCityNotice();
		
		if (noticeRoot != null)
		{
			// A count of zero or less hides the badge, but the label below still receives the
			// number.
			NGUITools.SetActive(noticeRoot.gameObject, notice > 0);
		}
		
		if (noticeValue != null)
		{
			noticeValue.text = notice.ToString();
		}
		
	}

	void HandleBackToMap()
	{
		SetContent();
	}
	
	void SetResource(bool isInit = false)
	{
		if(resourceRoot != null)
		{
			resourceRoot.SetResource(isInit);
		}
	}
	
	void HandleChapterSelected()
	{
		if(m_infoProvider == null)
		{
			return;
		}
		
		UIChapterInfo info = m_infoProvider.GetCurChapterInfo();
		// A null chapter leaves the screen in its current view.
		if(info == null)
		{
			return;
		}
		
		if (GameUI.Common != null)
		{
			GameUI.Common.SetTopRightMenu(false);
		}

		if (resourceRoot != null)
		{
			NGUITools.SetActive(resourceRoot.gameObject, false);
		}
		
		if(hardLevelMenu != null)
		{
			NGUITools.SetActive(hardLevelMenu.gameObject, true);
		}
		
		if(chapterInfoRoot != null)
		{
			NGUITools.SetActive(chapterInfoRoot.gameObject, true);
		}
		
		if(chapterName != null)
		{
			// The title is the localized CAMPAIGN/CHAPTER, a space, chapterNumStr, a colon and the
			// localized chapter name.
			chapterName.text = UIUtility.GetLocal("CAMPAIGN/CHAPTER", false) + " " + 
				info.chapterNumStr + ": " + UIUtility.GetLocal(info.chapterName, false);
		}
		
		if(btnBack != null)
		{
			NGUITools.SetActive(btnBack.gameObject, true);
		}
		
		UpdateTabStatus(info);
		
	}
	
	void HandleChapterUpdated()
	{
		if(m_infoProvider == null)
		{
			return;
		}
		
		UIChapterInfo info = m_infoProvider.GetCurChapterInfo();
		if(info == null)
		{
			return;
		}
		
		// Only the tabs are refreshed; the view and labels set by HandleChapterSelected stay as
		// they are.
		UpdateTabStatus(info);
		
	}
	
	protected virtual void UpdateTabStatus(UIChapterInfo chapterInfo)
	{
		if(tabMgr != null)
		{
			// A null or empty status array leaves every tab, lock and the current tab selection as
			// they were.
			if (chapterInfo.status == null || chapterInfo.status.Length == 0)
			{
				return;
			}
			
			int tabLength = tabMgr.tabs.Length;
			for(int i = 0; i < tabLength; i++)
			{
				// Tabs beyond the status array count as disabled. With status {true, true} and
				// three tabs, tab 2 is disabled and its lock button is shown.
				bool enabled = i < chapterInfo.status.Length && chapterInfo.status[i];
				
				UIButton btn = tabMgr.tabs[i].off.GetComponent<UIButton>();
				if(btn != null)
				{
					btn.isEnabled = enabled;
					
					// Filters other than normal, elite and hell get no ButtonMgr hook.
					switch (tabMgr.tabs[i].filter)
					{
						case "normal": GameButton.ScriptSetup(btn.gameObject, "PveNormalMode");break;
						case "elite": GameButton.ScriptSetup(btn.gameObject, "PveEliteMode");break;
						case "hell": GameButton.ScriptSetup(btn.gameObject, "PveHellMode");break;
					}
				}
				
				UIButton lockLvl = lockHardLevels[i];
				if (lockLvl != null)
				{
					NGUITools.SetActive(lockLvl.gameObject, !enabled);
				}
			}

			// curHardLevel is used as a tab index, matching the levels 0, 1 and 2 that
			// OnTabFilterChanged sends.
			tabMgr.SwitchToTab(chapterInfo.curHardLevel, false);
			tabMgr.defaultTabIndex = chapterInfo.curHardLevel;
		}
	}
	
	protected virtual void OnTabFilterChanged(string filter)
	{
		// An unknown filter skips the ButtonMgr check and reports level 0 to the provider.
		int hardLevel = 0;
		switch (filter)
		{
			case "normal":
				hardLevel = 0;
				if (!ButtonMgr.Instance.NotifyButtonActivate("PveNormalMode")) 
				{
					return;
				}
				break;
			case "elite":
				hardLevel = 1;
				if (!ButtonMgr.Instance.NotifyButtonActivate("PveEliteMode")) 
				{
					return;
				}
				break;
			case "hell":
				hardLevel = 2;
				if (!ButtonMgr.Instance.NotifyButtonActivate("PveHellMode")) 
				{
					return;
				}
				break;
		}
		
		if (this.m_infoProvider != null)
		{
			m_infoProvider.HardLevelSelectd(hardLevel);
		}
	}
	
	protected virtual void InitInfoProvider(object infoProvider)
	{
		// Unsubscribing first keeps a replaced provider from calling back into this screen.
		if (m_infoProvider != null)
		{
			m_infoProvider.OnChapterSelected -= HandleChapterSelected;
			m_infoProvider.OnChapterUpdated -= HandleChapterUpdated;
			m_infoProvider.OnCityNoticeUpdate -= HandleCityNoticeUpdate;
			m_infoProvider.OnBackToMap -= HandleBackToMap;
			m_infoProvider = null;
		}
		
		m_infoProvider = infoProvider as ICampaignInfoProvider;
		// A value that is not an ICampaignInfoProvider leaves the screen with no provider, so
		// later clicks are ignored.
		if(m_infoProvider == null)
		{
			Debug.LogError("Passby of screen \"Campaign\" should implement ICampaignInfoProvider");
			return;
		}
		
		// The map view is reset before the handlers are attached and before OnStartUpdate lets the
		// provider begin raising events.
		SetContent();
		
		m_infoProvider.OnChapterSelected += HandleChapterSelected;
		m_infoProvider.OnChapterUpdated += HandleChapterUpdated;
		m_infoProvider.OnCityNoticeUpdate += HandleCityNoticeUpdate;
		m_infoProvider.OnBackToMap += HandleBackToMap;
		
		m_infoProvider.OnStartUpdate();
	}
	
	
}
