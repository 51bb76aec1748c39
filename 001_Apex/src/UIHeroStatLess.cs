/*
 * Drives the compact hero panel. SetInfo copies a hero's name, rank, level, XP, power and evolve
 * progress into optional widgets, and shows or hides the story, unlock and add-XP panels according
 * to hero state. The add-XP list shows XP items from the inventory provider stored by SetInfo,
 * reusing a pool of UIInventoryItem children that grows only when there are more items than pooled
 * widgets. Holding an item starts a repeat: after a 0.5 s delay, Update sends UseInventoryItem
 * upward every EXP_USE_INTERVAL until release or a network connect display stops it. Button clicks
 * are forwarded upward through SendMessageUpwards.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using net.velmevel.proto;
public class UIHeroStatLess : MonoBehaviour {

	/// <summary>
	/// Seconds between repeated uses while an XP item is held; Update schedules the next use this
	/// far ahead.
	/// </summary>
	public const float EXP_USE_INTERVAL = 0.2f;
	//the stats viewer on the left
	public UIButton buttonMore;

    public UILabel labelName;
    public UILabel labelNameStory;

	public UILabel labelLevel;
	
	public UIProgressBar progressBarXP;
	
	public UILabel labelXP;
	
	public UIButton buttonAddXP;
    public UIButton buttonAddXPOff;

    public UILabel labelPower;

    public UIButton buttonStory;

    public UIButton buttonEvolve;

    
    public UIProgressBar progressBarEvolve;

    public UILabel labelEvolve;

	public UISprite iconEvolve;

    public UITexture iconHero;
    public Transform iconHeroRole;

	public Transform panelStory;
	public Transform panelNormal;
	
	public Transform panelAddXPOn;
	
	public Transform panelAddXPOff;
	
	public GameObject addXPItemPrefab;
	
	public UIScrollView addXPItemScrollView;
	
	public UIGrid addXPItemGrid;

    public UILabel preamble;
    public UILabel story;
    public UIScrollView storyScrollView;
    public UILabel profession;
    public UILabel description;

    public UIButton buttonCloseStory;

    public UILabel labelNextRankName;

    public UILabel labelRankLevel;

    public Transform iconRankRect;

    public UIButton lockEquipments;

    public Transform unlockPanel;

    public UIButton btnSummon;
    public UIProgressBar progressBarEvolveUnlock;
    public UILabel labelEvolveUnlock;

    public bool storyState;

	/// <summary>
	/// Captured from buttonAddXP in Start so SetInfo can restore it after greying the button when
	/// no XP items exist.
	/// </summary>
	private Color m_addXpDefualtColor = Color.white;
	
	/// <summary>
	/// Assigned by SetInfo and read by the add-XP click path, so SetInfo has to run before that
	/// button is used.
	/// </summary>
	private IInventoryInfoProvider m_inventoryInfoProvider = null;
	
	/// <summary>
	/// Item widgets under addXPItemGrid in display order; slots beyond the current item count are
	/// hidden rather than destroyed.
	/// </summary>
	private IList<UIInventoryItem> m_xpItemPool = new List<UIInventoryItem>();
	
	private string m_expItemId = string.Empty;
	
	/// <summary>
	/// True from OnItemPress until release or a connect display; while true, Update uses
	/// m_expItemId whenever Time.time reaches m_expItemUseTime.
	/// </summary>
	private bool m_expItemTapUse = false;
	
	private float m_expItemUseTime = 0f;

	private bool m_refreshXPItemsHelper = false;// parent object is disabled can't call Refresh, so record it
	
	void Start() {
		if(buttonAddXP != null) {
			m_addXpDefualtColor = buttonAddXP.defaultColor;
			EventDelegate.Add(buttonAddXP.onClick, HandleOnButtonAddXPClick);
		}

        if (buttonAddXPOff != null) {
            EventDelegate.Add(buttonAddXPOff.onClick, HandleOnButtonAddXPOffClick);
        }
		
		if(buttonEvolve != null) {
			EventDelegate.Add(buttonEvolve.onClick, HandleOnButtonEvolveClick);
		}

        if (btnSummon != null) {
            EventDelegate.Add(btnSummon.onClick, HandleOnButtonSummonClick);
        }

        if (buttonStory != null) {
            EventDelegate.Add(buttonStory.onClick, HandleOnButtonStoryClick);
        }

        if (buttonCloseStory != null)
        {
            EventDelegate.Add(buttonCloseStory.onClick, HandleOnButtonStoryClose);
        }

        if (lockEquipments != null) {
            EventDelegate.Add(lockEquipments.onClick, HandleEquipMaskClick);
        }
		
		// Emptying the grid together with the pool keeps pool indexes matching the grid's
		// children.
		if(addXPItemGrid != null) {
			OUtility.ClearChildren(addXPItemGrid.transform);
			m_xpItemPool.Clear();
		}
	}
	
	// handle events of this ui
	void OnItemClicked(string itemId) {
		// An empty id, as left by ClearExpItemTapUse, sends nothing, and no receiver is required
		// upward.
		if(!string.IsNullOrEmpty(itemId)) {
			SendMessageUpwards("UseInventoryItem", itemId, SendMessageOptions.DontRequireReceiver);
		}
	}
	
	// Update is called once per frame
	void Update () {
		// A press at t=10 sets the first use at 10.5, so holding uses the item at 10.5, 10.7, 10.9
		// and so on, at most once per frame.
		if(m_expItemTapUse && m_expItemUseTime <= Time.time) {
			m_expItemUseTime = Time.time + EXP_USE_INTERVAL;
			OnItemClicked(m_expItemId);
			
			// if connecting to network, release tap use
			if(ONetworkClient.Instance.InConnectDisplay()) {
				m_expItemTapUse = false;
			}
		}
	}
	
	/// <summary>
	/// Stops the hold-to-use repeat; OnItemRelease calls it, and it is public for outside callers.
	/// </summary>
	public void ClearExpItemTapUse() {
		m_expItemUseTime = 0f;
		m_expItemId = string.Empty;
		m_expItemTapUse = false;
	}



    public void UpdatePowerValue(int value) {
        if (labelPower != null) {
            labelPower.text = UIUtility.NumFormat(value);
        }
    }

    void HandleEquipMaskClick() {
        GameUI.Message(UIUtility.GetLocal("TUTORIAL/EQUIPMENTS_MASK_MESSAGE"), GameUI.MessageType.Warning);
    }
	
	// add xp item list show
	// button clicked
	void HandleOnButtonAddXPClick() {
		if(GatherAndCreateAddXPItems()) {
			SwitchAddXPPanel(true);
			// Invoke with zero delay runs the layout after this click handler, once the panel and
			// its items are active.
			Invoke("RepositionAddXPItems", 0f);
		} else {
			GameUI.Message(UIUtility.GetLocal("ITEM/NO_XP_ELIXIRS"), GameUI.MessageType.Warning);		
		}
	}
	
	void HandleOnButtonAddXPOffClick() {
		SwitchAddXPPanel(false);
	}
	
	/// <summary>
	/// The add button and the off panel are shown exactly when the on panel is hidden, so the three
	/// always agree.
	/// </summary>
	void SwitchAddXPPanel(bool on) {	
		if(buttonAddXP != null) {
			NGUITools.SetActive(buttonAddXP.gameObject, !on);
		}

        if (panelAddXPOn != null) {
			NGUITools.SetActive(panelAddXPOn.gameObject, on);
		}

        if (panelAddXPOff != null) {
			NGUITools.SetActive(panelAddXPOff.gameObject, !on);
		}

		
	}
	
	void HandleOnButtonEvolveClick() {		
		SendMessageUpwards("OnButtonHeroEvolveClicked");
	}

    void HandleOnButtonSummonClick() {
        SendMessageUpwards("OnButtonHeroSummonClicked");
    }
	
	void HandleOnButtonStoryClick() {
		SwitchStoryView(true);
		// Opening the story also closes the add-XP list.
		SwitchAddXPPanel(false);
	}

    void HandleOnButtonStoryClose() {
        SwitchStoryView(false);
    }

	public void SetInfo(UIHeroInfo info, IInventoryInfoProvider inventoryInfoProvider) {
        // Stored first because the lock toggle here and the XP check at the end read it; info and
        // the provider must not be null.
        m_inventoryInfoProvider = inventoryInfoProvider;

        if (lockEquipments != null) {
            NGUITools.SetActive(lockEquipments.gameObject, m_inventoryInfoProvider.IsPromotionLocked);
        }
		
		if(iconHero != null) {
			UIUtility.SetTexture(iconHero, info.icon);
            // Grey level is 0 when ready, 1 when inactive and 2 for any other state, statue
            // included.
            int graystatus = 0;
            if (info.heroState == HeroState.HERO_STATE_READY)
            {
                graystatus = 0;
            }
            else if (info.heroState == HeroState.HERO_STATE_INACTIVE)
            {
                graystatus = 1;
            }
            else
            {
                graystatus = 2;
            }
            UIUtility.SetIconGray(iconHero, graystatus);
		}
		
		if(preamble != null) {
			UIUtility.SetLocal(preamble, info.preamble);
		}
		
		if(story != null) {
			UIUtility.SetLocal(story, info.story);
		}
		
		if (storyScrollView != null) {
            storyScrollView.SetDragAmount(0, 0, false);
		}

        if (iconHeroRole != null) {
            UIUtility.SetImage(iconHeroRole, info.roleIcon);
		}

        if (profession != null) {
            UIUtility.SetLocal(profession, info.profession);
		}
		
		if(preamble != null) {
			UIUtility.SetLocal(preamble, info.preamble);
		}

        if (description != null)
        {
            UIUtility.SetLocal(description, info.description);
        }

        if (labelName != null) {
            labelName.text = UIUtility.GetLocal(info.name);
        }

        if (labelNameStory != null) {
            labelNameStory.text = UIUtility.GetLocal(info.name);
        }

        if (labelNextRankName != null)
        {
            // At max quality there is no next rank, so the label is hidden; otherwise it names the
            // rank for quality + 1.
            if (info.quality == info.qualityMax)
            {
                NGUITools.SetActive(labelNextRankName.gameObject, false);
            }
            else
            {
                labelNextRankName.text = UIUtility.GetHeroFrameStr(info.quality + 1);
                NGUITools.SetActive(labelNextRankName.gameObject, true);
            }
            
        }

        if (labelRankLevel != null)
        {
            labelRankLevel.text = UIUtility.GetHeroFrameLevelStr(info.quality);
        }

        if (iconRankRect != null)
        {
            UIUtility.SetImage(iconRankRect, UIUtility.GetHeroFrameIcon(info.quality));
        }
		
		if(labelLevel != null) {
			// "[ffbb00]" is an NGUI colour tag that tints the level number that follows.
			labelLevel.text = UIUtility.GetLocal("LEVEL_WITH_COLON") + "[ffbb00]" + info.levelCurrent;
		}
		
		if(labelXP != null) {
			labelXP.text = string.Format("{0}/{1}", UIUtility.NumFormat(info.expCurrent), UIUtility.NumFormat(info.expMax));
		}
		
		if(progressBarXP != null) {
			// Fill fraction: 150 of 600 XP gives 0.25.
			progressBarXP.value = (float)info.expCurrent / (float)info.expMax;
		}

        if (labelPower != null) {
            labelPower.text = UIUtility.NumFormat(info.powerValue);
        }
		
		if(labelEvolve != null) {
			labelEvolve.text = string.Format("{0}/{1}", info.evolveCurrent, info.evolveMax);
		}
		
		if(progressBarEvolve != null) {
			progressBarEvolve.value = (float)info.evolveCurrent / (float)info.evolveMax;
		}

        // A statue hero shows evolve progress on the unlock bar and hides the preamble; any other
        // state hides that bar and shows the preamble.
        if (info.heroState == HeroState.HERO_STATE_STATUE)
        {
            if (labelEvolveUnlock != null)
            {
                labelEvolveUnlock.text = string.Format("{0}/{1}", info.evolveCurrent, info.evolveMax);
            }

            if (progressBarEvolveUnlock != null)
            {
                progressBarEvolveUnlock.value = (float)info.evolveCurrent / (float)info.evolveMax;
                NGUITools.SetActive(progressBarEvolveUnlock.gameObject, true);
            }

            if (preamble != null)
            {
                NGUITools.SetActive(preamble.gameObject, false);
            }
        }
        else
        {
            if (progressBarEvolveUnlock != null)
            {
                NGUITools.SetActive(progressBarEvolveUnlock.gameObject, false);
            }

            if (preamble != null)
            {
                NGUITools.SetActive(preamble.gameObject, true);
            }
        }
		
        if (btnSummon != null) {
            NGUITools.SetActive(btnSummon.gameObject, info.canSummon);
        }

		if(buttonEvolve != null) {
			buttonEvolve.isEnabled = info.canEvolve;
		}

        
		
		// The list is refreshed only if it is already open; a closed list is rebuilt on the next
		// add-XP click.
		if(panelAddXPOn != null && panelAddXPOn.gameObject.activeSelf) {
			RefreshXPItems();
		}

        // A hero that is not ready keeps the story panel open with the unlock panel, has no close
        // button and loses the add-XP list.
        if (info.heroState != HeroState.HERO_STATE_READY)
        {
            NGUITools.SetActive(panelStory.gameObject, true);
            SwitchAddXPPanel(false);
            NGUITools.SetActive(buttonCloseStory.gameObject, false);
            NGUITools.SetActive(unlockPanel.gameObject, true);
        }
        else
        {
            NGUITools.SetActive(buttonCloseStory.gameObject, true);
            NGUITools.SetActive(unlockPanel.gameObject, false);
        }

        // With no XP items the button keeps working but takes its disabled colour; a click then
        // shows the no-elixir message.
        if (buttonAddXP != null)
        {
            ICollection<UIInventoryItemInfo> items = m_inventoryInfoProvider.GetInventoryItems("XP");
            if (items == null || items.Count == 0)
            {
                buttonAddXP.defaultColor = buttonAddXP.disabledColor;
            }
            else
            {
                buttonAddXP.defaultColor = m_addXpDefualtColor;
            }
        }
	}

	void OnEnable() {
		// Runs a refresh that RefreshXPItems deferred while inactive; the panel always reopens
		// with the add-XP list closed.
		if(m_refreshXPItemsHelper) {
			StartCoroutine("RefreshXPItemsProcess");
		}

		SwitchAddXPPanel(false);
	}

	// gather xp item and create to the ui
	// return is there is and xp item
	bool GatherAndCreateAddXPItems() {
		ICollection<UIInventoryItemInfo> items = m_inventoryInfoProvider.GetInventoryItems("XP");
		// Pooled widgets are cleared but left active, and false tells the caller to warn the
		// player or close the panel.
		if(items == null || items.Count == 0) {
			foreach(UIInventoryItem item in m_xpItemPool) {
				item.SetInfo(null);
			}
			return false;
		}
		
		CreateAddXPItems(items);
		
		return true;
	}
	
	/// <summary>
	/// Slots are reused by position and only the surplus is created: with 5 pooled and 3 items,
	/// slots 0-2 are filled and 3-4 cleared and hidden; with 7 items, all 5 are filled and 2 are
	/// created.
	/// </summary>
	void CreateAddXPItems(ICollection<UIInventoryItemInfo> items) {
		if(addXPItemGrid == null) {
			return;
		}
		
		int itemCount = 0;
		foreach(UIInventoryItemInfo item in items) {
			if(m_xpItemPool != null && itemCount < m_xpItemPool.Count) {
				NGUITools.SetActive(m_xpItemPool[itemCount].gameObject, true);
				m_xpItemPool[itemCount].SetInfo(item);
			} else {
				CreateAddXPItem(item);
			}
			
			++itemCount;
		}
		
		// clear the remaining item
		for(; m_xpItemPool != null && m_xpItemPool.Count > itemCount; ++itemCount) {
			m_xpItemPool[itemCount].SetInfo(null);
			NGUITools.SetActive(m_xpItemPool[itemCount].gameObject, false);
		}
	}
	
	GameObject CreateAddXPItem(UIInventoryItemInfo item) {
		if(addXPItemGrid == null || addXPItemPrefab == null) {
			return null;
		}
		
		// If the prefab lacks UIInventoryItem, the instance is destroyed and nothing is pooled, so
		// that item gets no widget.
		GameObject menuItemGO = NGUITools.AddChild(addXPItemGrid.gameObject, addXPItemPrefab);
		UIInventoryItem menuItem = menuItemGO.GetComponent<UIInventoryItem>();
		if(menuItem == null) {
			Destroy(menuItemGO);
			return null;
		}
		
		menuItem.SetInfo(item);
		menuItem.SetPressable(true);
		
		GameUIPlaySound sound = menuItemGO.GetComponent<GameUIPlaySound>();
		if(sound != null) {
			sound.element = "hero_add_xp_item";
		}
		
		m_xpItemPool.Add(menuItem);
		return menuItemGO;
	}
	
	// public callback
	void OnItemPress(UIInventoryItem uiItem) {
		if(uiItem == null) {
			return;
		}
		m_expItemId = uiItem.Id;
		m_expItemTapUse = true;
		// A tap released within 0.5 s uses nothing, because release clears the state before the
		// first use is due.
		m_expItemUseTime = Time.time + 0.5f;
	}
	
	void OnItemRelease(UIInventoryItem uiItem) {
		ClearExpItemTapUse();
	}
	
	void RefreshXPItems() {
		if(gameObject.activeInHierarchy) {
			// The helper flag is cleared only when a refresh actually starts here; an inactive
			// object leaves it set for OnEnable.
			m_refreshXPItemsHelper = false;
			StartCoroutine("RefreshXPItemsProcess");
		} else {
			m_refreshXPItemsHelper = true;
		}
	}
	
	IEnumerator RefreshXPItemsProcess() {
		// If no XP items remain at the end of the frame, the list panel is closed instead of
		// relaid.
		yield return new WaitForEndOfFrame();
			if(GatherAndCreateAddXPItems()) {
			RepositionAddXPItems();
		} else {
			SwitchAddXPPanel(false);
		}
	}
	
	void RepositionAddXPItems() {
		if(addXPItemGrid != null) {
			addXPItemGrid.Reposition();
		}
		
		if(addXPItemScrollView != null) {
			addXPItemScrollView.ResetPosition();
		}
	}

    public void SwitchStoryView(bool story)
    {
        NGUITools.SetActive(panelStory.gameObject, story);
        // storyState mirrors the story panel's visibility for code that reads it from outside.
        storyState = story;
    }
}
