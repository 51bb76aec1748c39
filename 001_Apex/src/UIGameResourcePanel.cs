/*
 * Shows the local player's currencies, tickets and capacities as animated counters, opens the
 * premium shop from the add buttons, and shows resource rate tooltips while the food or PvP ticket
 * views are pressed. Awake wires the buttons and attaches event triggers. SetResource refreshes
 * the values, animating each counter from its last shown value. Every reference is optional and is
 * skipped when unassigned.
 */
using UnityEngine;
using net.velmevel.proto;

public class UIGameResourcePanel : MonoBehaviour {	
	public UIButton buttonAddGem;
	public Transform foodView;
	public UIButton buttonAddGold;
	public UIButton buttonAddMana;
	public UIButton buttonAddPveTicket;
	public Transform pvpTicketView;
	
	public UIReportLabelControl goldValue;
	public UIReportLabelControl gemValue;
	public UIReportLabelControl manaValue;
	public UIReportLabelControl foodValue;
	public UIReportLabelControl pvpTicketValue;
	public UIReportLabelControl pvpRatingValue;
	public UIReportLabelControl raidTicketValue;
	
	public UIReportLabelControl PvpValue;
    public UIReportLabelControl TocValue;
    public UIReportLabelControl AllianceValue;
	
	public UILabel foodCapacity;
	public UILabel pvpTicketCapacity;
	public UILabel manaCapacity;
	
	void Awake (){
		if(buttonAddGem != null)
			EventDelegate.Add(buttonAddGem.onClick, HandleOnButtonAddGemClick);
		
		if(foodView != null){
			// Press and drag-over show the tooltip, while release, drag-out and drag-end hide it,
			// so the tip stays up only while the pointer is on the view.
			UIEventTrigger trigger = NGUITools.AddMissingComponent<UIEventTrigger>(foodView.gameObject);
			EventDelegate.Add(trigger.onPress, OnFoodPress);
			EventDelegate.Add(trigger.onRelease, OnRelease);
			EventDelegate.Add(trigger.onDragOver, OnFoodPress);
			EventDelegate.Add(trigger.onDragOut, OnRelease);
			EventDelegate.Add(trigger.onDragEnd, OnRelease);
		}
		
		// The gold, mana and PvE ticket buttons share one handler that opens the resources page of
		// the shop.
		if(buttonAddGold != null)
			EventDelegate.Add(buttonAddGold.onClick, HandleOnButtonAddResClick);
		
		if(pvpTicketView != null){
			UIEventTrigger trigger = NGUITools.AddMissingComponent<UIEventTrigger>(pvpTicketView.gameObject);
			EventDelegate.Add(trigger.onPress, OnPvpTicketPress);
			EventDelegate.Add(trigger.onRelease, OnRelease);
			EventDelegate.Add(trigger.onDragOver, OnPvpTicketPress);
			EventDelegate.Add(trigger.onDragOut, OnRelease);
			EventDelegate.Add(trigger.onDragEnd, OnRelease);
		}
		
		if(buttonAddMana != null)
			EventDelegate.Add(buttonAddMana.onClick, HandleOnButtonAddResClick);
		
		if(buttonAddPveTicket != null)
			EventDelegate.Add(buttonAddPveTicket.onClick, HandleOnButtonAddResClick);
		
	}
	
	private void OnFoodPress() {
		// The panel's own local position is added, component by component, to the position
		// UIUtility returns for the food view, and the sum is where the tooltip is shown.
		Vector3 result = UIUtility.GetLocaltionPosition(transform, foodView);
		result.x += transform.localPosition.x;
		result.y += transform.localPosition.y;
		result.z += transform.localPosition.z;
		UIResTipsInfo info = SnapshotUtility.GetResRateTips(ResourceType.ResFoodCurrency);
		GameUI.Common.ShowResTips(result , info);
	}
	
	private void OnRelease(){
		GameUI.Common.HideToolTips();
	}
	
	/// <summary>
	/// Same placement as OnFoodPress, but for the PvP ticket view and its rate tips.
	/// </summary>
	private void OnPvpTicketPress() {
		Vector3 result = UIUtility.GetLocaltionPosition(transform, pvpTicketView);
		result.x += transform.localPosition.x;
		result.y += transform.localPosition.y;
		result.z += transform.localPosition.z;
		UIResTipsInfo info = SnapshotUtility.GetResRateTips(ResourceType.ResPvpTicket);
		GameUI.Common.ShowResTips(result, info);
	}
	
	private void HandleOnButtonAddGemClick()
	{
		PremiumShopMgr.Instance.OpenShop("gems", "screen_common_btn_addgem");
	}
	
	private void HandleOnButtonAddResClick()
	{
		PremiumShopMgr.Instance.OpenShop("resources", "screen_common_btn_addres");
	}
	
	public void SetResource (bool isInit){
		// Initial fills jump straight to the value with zero duration, while later refreshes
		// animate over one second.
		float duration = isInit == true? 0 : 1f;
		Player player = PlayerMgr.Instance.GetLocalPlayer();
		
		// Each counter is given its lastValue as the start and the player's current amount as the
		// end, so a refresh runs from what was last set on that counter.
		if(goldValue != null)
			goldValue.SetPlayInfo(goldValue.lastValue, player.GetResource(ResourceType.ResGoldCurrency), duration , 0  ,"{0}");
		
		if(gemValue != null)
			gemValue.SetPlayInfo(gemValue.lastValue, player.gemCurrency, duration , 0  ,  "{0}");
		
		if(manaValue != null)
			manaValue.SetPlayInfo(manaValue.lastValue , player.GetResource(ResourceType.ResAbilityCurrency), duration , 0 , "{0}");
		
		if(pvpRatingValue != null)
			pvpRatingValue.SetPlayInfo(pvpRatingValue.lastValue , player.rating , duration , 0 , "{0}");
		
		if(foodValue != null)
			foodValue.SetPlayInfo(foodValue.lastValue, player.GetResource(ResourceType.ResFoodCurrency), duration , 0  ,"{0}");
		
		if(pvpTicketValue != null)
			pvpTicketValue.SetPlayInfo(pvpTicketValue.lastValue , player.GetResource(ResourceType.ResPvpTicket) , duration , 0 , "{0}");
		
		if(PvpValue != null)
			PvpValue.SetPlayInfo(PvpValue.lastValue, player.GetResource(ResourceType.ResPvpCurrency), duration, 0, "{0}");
		
		if(TocValue != null)
			TocValue.SetPlayInfo(TocValue.lastValue, player.GetResource(ResourceType.ResTocCurrency), duration, 0, "{0}");
		
		if(AllianceValue != null)
			AllianceValue.SetPlayInfo(AllianceValue.lastValue, player.GetResource(ResourceType.ResAllianceCurrency), duration, 0, "{0}");

		if(raidTicketValue != null)
		{
			// The raid ticket is an inventory item whose id is read from the "Raid Ticket Item"
			// configuration key, and a missing item counts as 0.
			PropertyItem item = player.GetItem(GameCore.Configuration.Get("Raid Ticket Item", string.Empty));
			int count = (item == null) ? 0 : item.number;
			raidTicketValue.SetPlayInfo(raidTicketValue.lastValue, count, duration, 0, "{0}");
		}

		// Capacities are plain labels, set without animation from the resource limits and
		// formatted by UIUtility.NumFormat.
		if(foodCapacity != null)
			foodCapacity.text = UIUtility.NumFormat(PlayerMgr.Instance.GetResourceLimit(ResourceType.ResFoodCurrency)) ;
		
		if(manaCapacity != null)
			manaCapacity.text = UIUtility.NumFormat(PlayerMgr.Instance.GetResourceLimit(ResourceType.ResAbilityCurrency));
		
		if(pvpTicketCapacity != null)
			pvpTicketCapacity.text = UIUtility.NumFormat(PlayerMgr.Instance.GetResourceLimit(ResourceType.ResPvpTicket));
	}
}
