/*
 * Alliance guardian window with Mine, All, hero-select and recall panels, all fed by the
 * IAllianceGuardInfoProvider passed to SeContent. SeContent subscribes to the provider's ready
 * event, shows the updating root and requests data. HandleGuardianDataReady then shows the panel,
 * switches to tab 0 and builds the Mine grid. Rows reach back through SendMessageUpwards:
 * HandleGuardianRecall opens the recall panel for one hero, and HandleOwnGuardianItemClick opens
 * the select list for a slot, whose pick OnHeroSelectedClicked dispatches. Each grid clears its
 * children, adds one prefab per non-null info, then repositions on a later frame.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UIAllianceGuardianView : MonoBehaviour
{
	public UIButton				btnRule;
	public UIButton				btnClose;
	public UILabel				deployedValue;
	public TabManager			tabMgr;

	private IAllianceGuardInfoProvider                  m_infoProvider;
	#region Mine
	public UIGrid				mineRoot;
	public UIScrollView			mineScrollView;
	public GameObject			mineItemPrefab;
	#endregion

	#region All
	public UIGrid				allRoot;
	public UIScrollView			allScrollView;
	public GameObject			allItemPrefab;
	#endregion

	#region Select
	public UIButton				btnCloseSelect;
	public Transform			selectView;
	public UIGrid				selectRoot;
	public UIScrollView			selectScrollView;
	public GameObject			selectItemPrefab;
	#endregion

	#region  Recall
	public UIRewardItemResource	hireHeroValue;
	public UIRewardItemResource defenseValue;
	public Transform			recallRoot;
	public UIButton				btnRecallClose;
	public UIButton				btnRecallConfirm;
	#endregion

	#region UI Update

	public Transform 			updatingRoot;
	public Transform 			panelRoot;

	#endregion
	
	#region OnClick
	#region UI OnClick
	/// <summary>
	/// Hiding both sub-panels on disable means the window opens again with neither the recall nor
	/// the select panel showing.
	/// </summary>
	private void OnDisable()
	{
		if (recallRoot != null)
			NGUITools.SetActive(recallRoot.gameObject, false);

		if (selectView != null)
			NGUITools.SetActive(selectView.gameObject, false);
	}

	private void Awake()
	{
		if (btnRule != null)
			EventDelegate.Add(btnRule.onClick, new EventDelegate.Callback(HandleBtnRuleClick));

		if (btnCloseSelect != null)
			EventDelegate.Add(btnCloseSelect.onClick, new EventDelegate.Callback(HandleBtnCloseSelectClick));

		if (btnClose != null)
			EventDelegate.Add(btnClose.onClick, new EventDelegate.Callback(HandleBtnCloseClick));

		if (btnRecallConfirm != null)
			EventDelegate.Add(btnRecallConfirm.onClick, new EventDelegate.Callback(HandleBtnRecallConfirmClick));

		if (btnRecallClose != null)
			EventDelegate.Add(btnRecallClose.onClick, new EventDelegate.Callback(HandleBtnRecallCloseClick));
	}
	#endregion

	/// <summary>
	/// Hero id from the last recall click; HandleGuardianRecall sets it and closing the recall
	/// panel clears it.
	/// </summary>
	private string m_recallGuardianHeroID;
	private void HandleBtnRecallConfirmClick()
	{
		// The panel closes only when the provider accepts the recall; a false result leaves it
		// open with the id kept for another try.
		if (m_infoProvider != null && 
			!string.IsNullOrEmpty(m_recallGuardianHeroID) && 
			m_infoProvider.RecallHero(m_recallGuardianHeroID))
            HandleBtnRecallCloseClick();
	}

	private void HandleBtnRecallCloseClick()
	{
		m_recallGuardianHeroID = null;
		if (recallRoot != null)
			NGUITools.SetActive(recallRoot.gameObject, false);
	}

	private void HandleBtnCloseClick()
	{
		NGUITools.SetActive(gameObject, false);
		// The ready handler is detached before the provider is dropped, so a later ready event
		// does not reach this view; SeContent subscribes again on the next open.
		if (m_infoProvider != null)
			m_infoProvider.OnGuardianDataReady -= HandleGuardianDataReady;
		m_infoProvider = null;
	}

	private void HandleBtnCloseSelectClick()
	{
		if (selectView != null)
			NGUITools.SetActive(selectView.gameObject, false);
	}

	private void HandleBtnRuleClick()
	{

	}
	#endregion

	#region Set Content

	/// <summary>
	/// Slot index from the last empty-slot click; OnHeroSelectedClicked uses it as the dispatch
	/// target.
	/// </summary>
	private int m_guardianIndex;
	private void HandleGuardianDataReady()
	{
		if (updatingRoot != null)
			NGUITools.SetActive(updatingRoot.gameObject, false);
		if (panelRoot != null)
			NGUITools.SetActive(panelRoot.gameObject, true);
		
		if (tabMgr != null)
			tabMgr.SwitchToTab(0, false);

		SetMineInfo();
	}


	public void SeContent(object passInfo)
	{
		// The old provider is unhooked first, so a reopened window is not called twice per ready
		// event or by a provider it no longer shows.
		if (m_infoProvider != null)
		{
			m_infoProvider.OnGuardianDataReady -= HandleGuardianDataReady;
			m_infoProvider = null;
		}

		m_infoProvider = passInfo as IAllianceGuardInfoProvider;

		if (m_infoProvider == null)
		{
			Debug.LogError("Passby of view \"UIAllianceGuardianView\" should implement IAllianceGuardInfoProvider");
			return;
		}

		// The handler is attached before ReqGuardianData, so a ready event raised during the
		// request itself is still caught.
		m_infoProvider.OnGuardianDataReady += HandleGuardianDataReady;

		if (updatingRoot != null)
			NGUITools.SetActive(updatingRoot.gameObject, true);
		if (panelRoot != null)
			NGUITools.SetActive(panelRoot.gameObject, false);

		m_infoProvider.ReqGuardianData();
	}

	private void SetMineInfo()
	{


		// Needs m_infoProvider. It is reached from the ready handler and from the "mine" tab
		// filter, which checks for null first.
		CreateOwnGuardians(m_infoProvider.GetDispatchGuardianList(), m_infoProvider.GetLockInfo());

		if (deployedValue != null)
			deployedValue.text = string.Format("{0}/{1}", m_infoProvider.deployCurCount, m_infoProvider.deployMaxCount);
	}

	private void OnTabFilterChanged(string filter)
	{
		if (m_infoProvider == null)
			return;

		// The filter string picks the grid: "mine" rebuilds the own slots, "all" rebuilds the full
		// guardian list, and any other value changes nothing.
		switch (filter)
		{
			case "mine":
				SetMineInfo();
				break;
			case "all":
				CreatAllGuardians(m_infoProvider.GetAllGuardianList());
				break;
			default:
				break;
		}
	}

	private void HandleGuardianRecall(string guardianHeroID)
	{
		if (m_infoProvider == null)
			return;

		m_recallGuardianHeroID = guardianHeroID;

		// The recall panel opens only when the provider has income info for this hero; with none,
		// the id is still stored but nothing is shown.
		var incomeInfo = m_infoProvider.GetIncomeInfo(m_recallGuardianHeroID);
		if (incomeInfo == null)
			return;

		if (recallRoot != null)
			NGUITools.SetActive(recallRoot.gameObject, true);

		if (hireHeroValue != null && incomeInfo.hireValue != null)
		{
			// context is written into the provider's own objects before display, so they keep the
			// "guardian" value afterwards.
			incomeInfo.hireValue.context = "guardian";
			hireHeroValue.SetInfo(incomeInfo.hireValue);
		}

		if (defenseValue != null && incomeInfo.defenseValue != null)
		{
			incomeInfo.defenseValue.context = "guardian";
			defenseValue.SetInfo(incomeInfo.defenseValue);
		}
	}

	private void HandleOwnGuardianItemClick(int index)
	{
		if (m_infoProvider == null || selectView == null)
			return;

		m_guardianIndex = index;

		NGUITools.SetActive(selectView.gameObject, true);

		CreatSelectHeros(m_infoProvider.GetOwnHeroList());
	}

	#region Mine

	/// <param name="lockInfo">elements as const at last</param>
	private void CreateOwnGuardians(ICollection<UIAllianceGuardianOwnItemInfo> ownItemList, UIAllianceGuardianOwnItemInfo lockInfo)
	{
		// The lock row is added after every own item, so it sits last in the grid; a null lockInfo
		// adds no row because CreatOwnItem returns early.
		if (mineRoot != null)
		{
			OUtility.ClearChildren(mineRoot.transform);
			if (ownItemList != null)
			{
				foreach (var ownItemInfo in ownItemList)
				{
					if (ownItemInfo == null)	continue;
					CreatOwnItem(ownItemInfo);
				}
			}
			CreatOwnItem(lockInfo);
		}

		// Invoke with delay 0 runs the reposition and scroll reset later, not inside this call.
		Invoke("FilterAndSortOwnItems", 0);
	}

	private UIAllianceGuardianListItem CreatOwnItem(UIAllianceGuardianOwnItemInfo ownItemInfo)
	{
		if (mineItemPrefab == null || ownItemInfo == null)	return null;

		// Uses mineRoot without a check; reached only from CreateOwnGuardians inside its mineRoot
		// null check.
		var itemObj = NGUITools.AddChild(mineRoot.gameObject, mineItemPrefab);
		var item = itemObj.GetComponent<UIAllianceGuardianListItem>();
		if (item == null)
		{
			// The child is detached from the grid and destroyed, like the other lists.
			mineRoot.RemoveChild(itemObj.transform);
			Destroy(itemObj);
			return null;
		}

		item.SetContent(ownItemInfo);
		return item;
	}

	private void FilterAndSortOwnItems()
	{
		if (mineRoot == null)	return;
		mineRoot.Reposition();

		if (mineScrollView != null)
			mineScrollView.ResetPosition();
	}
	#endregion

	#region All
	private void CreatAllGuardians(ICollection<UIAllianceGuardianItemBaseInfo> allItemList)
	{
		if (allRoot != null)
		{
			OUtility.ClearChildren(allRoot.transform);
			if (allItemList != null)
			{
				foreach (var allItemInfo in allItemList)
				{
					if (allItemInfo == null)	continue;
					CreatAllItem(allItemInfo);
				}
			}
		}
		Invoke("FilterAndSortAllItems", 0);
	}

	private UIAllianceGuardianListItemBase CreatAllItem(UIAllianceGuardianItemBaseInfo allItemInfo)
	{
		if (allItemPrefab == null)
			return null;
 
		var itemObj = NGUITools.AddChild(allRoot.gameObject, allItemPrefab);
		var item = itemObj.GetComponent<UIAllianceGuardianListItemBase>();
		if (item == null || !item.SetContent(allItemInfo))
		{
			allRoot.RemoveChild(itemObj.transform);
			Destroy(itemObj);
			return null;
		}

		// Rows in the All list are set to respond to press rather than click, with their status
		// drawn on the hero.
		if (item.heroItem != null)
		{
			item.heroItem.SetStatus(allItemInfo.status);
			item.heroItem.SetClickable(false);
			item.heroItem.SetPressable(true);
			item.heroItem.InitPress();
		}
	
		return item;
	}

	private void OnHeroPressRelease()
	{
		GameUI.Common.HideToolTips();
	}

	/// <summary>
	/// A null hero or a hero with no tip hides any open tip; otherwise the tip is placed at the
	/// hero's position relative to this view.
	/// </summary>
	private void OnHeroSelected(UIBattlePlayerHeroItem heroItem)
	{
		if (heroItem == null)
		{
			GameUI.Common.HideToolTips();
			return;
		}

		var tips = m_infoProvider.GetHeroTips(heroItem.heroID);
		if (tips == null)
		{
			GameUI.Common.HideToolTips();
			return;
		}

		Vector3 pos = UIUtility.GetLocaltionPosition(transform, heroItem.transform);
		GameUI.Common.ShowHeroTips(pos, tips);
	}

	private void FilterAndSortAllItems()
	{
		if (allRoot == null)	return;
		allRoot.Reposition();

		if (allScrollView != null)
			allScrollView.ResetPosition();
	}
	#endregion

	private void OnHeroSelectedClicked(string heroId)
	{
		if (string.IsNullOrEmpty(heroId))
			return;

		if (m_infoProvider == null || selectView == null)
			return;

		// The select list closes only when the provider accepts the dispatch for the stored slot
		// index.
		if (m_infoProvider.DispatchHero(heroId, m_guardianIndex))
			NGUITools.SetActive(selectView.gameObject, false);
	}

	#region Select Heros
	private void CreatSelectHeros(ICollection<UIAllianceGuardianItemBaseInfo> heroList)
	{
		if (selectRoot != null)
		{
			OUtility.ClearChildren(selectRoot.transform);
			if (heroList != null)
			{
				foreach (var heroInfo in heroList)
				{
					if (heroInfo == null)	continue;
					CreatSelectHeroItem(heroInfo);
				}
			}
		}

		Invoke("FilterAndSortSelectItems", 0);
	}

	private UIAllianceGuardianListItemBase CreatSelectHeroItem(UIAllianceGuardianItemBaseInfo itemInfo)
	{
		if (selectItemPrefab == null)	return null;

		var itemObj = NGUITools.AddChild(selectRoot.gameObject, selectItemPrefab);
		var item = itemObj.GetComponent<UIAllianceGuardianListItemBase>();
		if (item == null || !item.SetContent(itemInfo))
		{
			selectRoot.RemoveChild(itemObj.transform);
			Destroy(itemObj);
			return null;
		}

		if (item.heroItem != null)
		{
			// Only heroes with status Common can be clicked; the others still show, marked with
			// their status, but can't be picked.
			item.heroItem.SetClickable(itemInfo.status == HeroItemStatus.Common);
			item.heroItem.SetStatus(itemInfo.status);
		}

		return item;
	}

	private void FilterAndSortSelectItems()
	{
		if (selectRoot == null)	return;
		selectRoot.Reposition();

		if (selectScrollView != null)
			selectScrollView.ResetPosition();
	}
	#endregion
	#endregion
}
