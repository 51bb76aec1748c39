/*
 * Deployment screen shown before a combat starts. An ICombatDeployInfoProvider set through
 * PassbyObject supplies the cost of starting, whether the test button shows, and events raised
 * when armies or their abilities are selected. Those events drive SetHero, which shows either the
 * player's or the opponent's hero panel depending on the selected ability. Start and back reach
 * the provider only after ButtonMgr accepts the "CombatStart" or "ExitDeploy" IDs.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GameScreenDeployNew : MonoBehaviour, IGameScreen {
	public UIButton buttonStart;
	public UIButton buttonBack;
	public UIButton buttonTest;
	public UILabel costValue;
	public Transform costIcon;

	public UITable costInfo;

	public UIDeployHeroInfoPanel playerHeroInfo;

	public UIDeployHeroInfoPanel OpponentHeroInfo;

	private ICombatDeployInfoProvider m_deployInfoProvoider;

	#region Monobeviour
	void Start () {
		if(buttonStart != null) {
			EventDelegate.Add(buttonStart.onClick, HandleOnButtonStartClick);
		}

		if(buttonTest != null) {
			EventDelegate.Add(buttonTest.onClick, HandleButtonTestClick);
		}

		if(buttonBack != null) {
			EventDelegate.Add(buttonBack.onClick, HandleOnButtonBackClick);
		}
	}
	#endregion

	#region Event
	private void HandleButtonTestClick() {
		if(m_deployInfoProvoider != null) {
			m_deployInfoProvoider.TestDefenderBattle();
		}
	}

	private void HandleArmySelected(int id, UIArmyAbilityInfo ability, bool pressed) {
		SetHero(id, ability, pressed);
	}

	private void HandleOnArmyAbilitySelect(int id, UIArmyAbilityInfo ability) {
		// An ability selection always counts as a press, so the matching panel is shown.
		SetHero(id, ability, true);
	}

	private void HandleOnArmyDeployEffectChange(int id, IList<string> effects) {
	}

	public void SetContent() {
		if(m_deployInfoProvoider == null) {
			return;
		}
		
		if(buttonTest != null) {
			// showTest decides for each provider whether the test battle button is visible.
			NGUITools.SetActive(buttonTest.gameObject, m_deployInfoProvoider.showTest);
		}

		if(OpponentHeroInfo != null) {
			NGUITools.SetActive(OpponentHeroInfo.gameObject, false);
		}

		if(playerHeroInfo != null) {
			NGUITools.SetActive(playerHeroInfo.gameObject, false);
		}

		if(costValue != null) {
			costValue.text = m_deployInfoProvoider.thingCost.ToString();
			// Both the cost label and the icon are hidden when the cost type is
			// GameThing.GameNone.
			NGUITools.SetActive(costValue.gameObject, 
			                    m_deployInfoProvoider.thingType != net.velmevel.proto.GameThing.GameNone);
		}

		if(costIcon != null) {
			UIUtility.SetImage(costIcon, 
			                   SnapshotUtility.GetIconStrFromGameThing(m_deployInfoProvoider.thingType));
			NGUITools.SetActive(costIcon.gameObject, 
			                    m_deployInfoProvoider.thingType != net.velmevel.proto.GameThing.GameNone);
		}

		// Repositioning is deferred through Invoke so the table lays out after the label text and
		// icon visibility set above.
		Invoke("FilterCostInfo", 0f);

		// With pressed defaulting to true and a null ability, this call changes nothing; both
		// panels were already hidden above.
		SetHero(0, null);
	}

	private void FilterCostInfo() {
		if(costInfo != null) {
			costInfo.Reposition();
		}
	}

	private void SetHero(int id, UIArmyAbilityInfo ability, bool pressed = true) {
		// A press shows exactly one of the two panels, chosen by ability.isPlayer, and fills it
		// from the provider; a release hides both. A press with a null ability leaves the panels
		// as they are.
		if(pressed) {
			if(ability != null) {
				NGUITools.SetActive(playerHeroInfo.gameObject, ability.isPlayer);
				NGUITools.SetActive(OpponentHeroInfo.gameObject, !ability.isPlayer);

				if(ability.isPlayer) {
					playerHeroInfo.SetContent(ability, m_deployInfoProvoider);
				} else {
					OpponentHeroInfo.SetContent(ability, m_deployInfoProvoider);
				}
			}
		} else {
			NGUITools.SetActive(playerHeroInfo.gameObject, false);
			NGUITools.SetActive(OpponentHeroInfo.gameObject, false);
		}
	}

	private void HandleOnButtonStartClick() {
		if(m_deployInfoProvoider == null) {
			return;
		}

		if(ButtonMgr.Instance.NotifyButtonActivate("CombatStart")) {
			m_deployInfoProvoider.FinishDeploy();
		}
	}

	private void HandleOnButtonBackClick() {
		if(m_deployInfoProvoider == null) {
			return;
		}

		if(ButtonMgr.Instance.NotifyButtonActivate("ExitDeploy")) {
			m_deployInfoProvoider.TurnBack();
		}
	}

	#endregion

	#region IGameScreen
	public object PassbyObject {
		set {
			// Detaching all three handlers from the previous provider stops its events from
			// reaching this screen after it is replaced.
			if(m_deployInfoProvoider != null) {
				m_deployInfoProvoider.onArmySelect -= HandleArmySelected;
				m_deployInfoProvoider.onArmyAbilitySelect -= HandleOnArmyAbilitySelect;
				m_deployInfoProvoider.onArmyDeployEffectChange -= HandleOnArmyDeployEffectChange;
			}

			m_deployInfoProvoider	= value as ICombatDeployInfoProvider;
			if(m_deployInfoProvoider == null) {
				Debug.LogError("Passby of screen \"CombatDeploy\" should implement ICombatDeployInfoProvider");
				// Returning here leaves no handlers attached and skips SetContent.
				return;
			}

			m_deployInfoProvoider.onArmySelect += HandleArmySelected;
			m_deployInfoProvoider.onArmyAbilitySelect += HandleOnArmyAbilitySelect;
			m_deployInfoProvoider.onArmyDeployEffectChange += HandleOnArmyDeployEffectChange;

			SetContent();
		}
	}

	public void OnVisibleWithoutTransition() {
	}

	public bool BeginTransitionIn() {
		return false;
	}
	
	public bool BeginTransitionOut() {
		return false;
	}
	#endregion
}
