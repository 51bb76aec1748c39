/*
 * Extends the level-up panel for rank promotions. Given promotion info, it lists the rank change
 * and the changed stats, and shows the new skill if one was unlocked; any other info goes to the
 * base panel. Holding the skill button shows an ability popup, which hides again on release or
 * when the pointer drags off the button.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UIHeroEvolvePanel : UIHeroLevelupPanel
{
	public Transform newSkillInfo;
	public UILabel skillName;
	public Transform skillIcon;
	public Transform btnSkill;
	public UIHeroAbilityInfoPopup abilityPopPanel;
	
	/// <summary>
	/// Runs from the base Awake through the virtual call; it keeps the close-button wiring and adds
	/// the skill-button handlers.
	/// </summary>
	protected override void InitBtns ()
	{
		base.InitBtns ();
		InitPress ();
	}
	
	/// <summary>
	/// Press and drag-over show the popup, while release, drag-out and drag-end hide it, so the
	/// popup is visible only while the button is held.
	/// </summary>
	void InitPress ()
	{
		if (btnSkill != null) {
			UIEventTrigger eventTrigger = NGUITools.AddMissingComponent<UIEventTrigger> (btnSkill.gameObject);
			EventDelegate.Add (eventTrigger.onPress, OnPress);
			EventDelegate.Add (eventTrigger.onRelease, OnRelease);
			EventDelegate.Add (eventTrigger.onDragOver, OnPress);
			EventDelegate.Add (eventTrigger.onDragOut, OnRelease);
			EventDelegate.Add (eventTrigger.onDragEnd, OnRelease);
		}
	}
	
	void OnPress ()
	{
		if (abilityPopPanel != null) {
			NGUITools.SetActive (abilityPopPanel.gameObject, true);
			SoundMgr.PlayUISound ("show_item_tips");
		}
	}
	
	void OnRelease ()
	{
		if (abilityPopPanel != null) {
			NGUITools.SetActive (abilityPopPanel.gameObject, false);
		}
	}

	
	protected override void CreateStats (UIHeroStatsChangedInfo info)
	{
		IList<UIHeroStatChangedEntry> stats = info.stats;
		if (statGrid == null || statItemPrefab == null) {
			return;
		}
		;
		// Hides the popup and the new-skill block left over from an earlier call, so a promotion
		// without a new skill shows neither.
		OnRelease ();
		if (newSkillInfo != null) {
			NGUITools.SetActive (newSkillInfo.gameObject, false);
		}
		OUtility.ClearChildren (statGrid.transform);
		
		if (stats != null) {	
			// Exact runtime type match: only UIHeroPromotedInfo itself takes this branch. Any
			// other info, including level-up or evolve info, is built by the base class and
			// returns at once, so the stat rows are not added twice.
			if (info.GetType () == typeof(UIHeroPromotedInfo)) {
				//Increas rank.
				UIHeroPromotedInfo hero = info as UIHeroPromotedInfo;
				GameObject myTransform = CreateStat (UIUtility.GetLocal ("STATS/RANK", false), hero.colorRankOld.ToString (), hero.colorRankNew.ToString ());
				if (hero.newSkill != null) {
					if (newSkillInfo != null) {
						NGUITools.SetActive (newSkillInfo.gameObject, true);	
					}
					SetNewSkillInfo (hero.newSkill);
				}
			} else {
				base.CreateStats (info);
				return;
			}
			//and desplay all state.
			foreach (UIHeroStatChangedEntry stat in stats) {
				GameObject statItem = CreateStat (stat);
			}
		}
		statGrid.enabled = true;
		statGrid.Reposition ();
	}
	/// <summary>
	/// Copies the ability into the popup, the name label and the icon, passing icon_ability_unknown
	/// along with the icon; a null ability changes nothing.
	/// </summary>
	private void SetNewSkillInfo (UIHeroAbilityInfo info)
	{
		if (info == null) {
			return;	
		}
		
		if (abilityPopPanel != null) {
			abilityPopPanel.SetInfo (info);
		}
		
		if (skillName != null) {
			UIUtility.SetLocal (skillName, info.displayName);
		}
		if (skillIcon != null) {
			UIUtility.SetImage (skillIcon, info.icon, "icon_ability_unknown");
		}
	}
}
