/*
 * Screen for a tiered map that shows the tier name from an IBattleTocMapInfoProvider and sends the
 * back, reset, rule and redeem buttons to that provider. It subscribes to the provider's
 * OnTocUpdate event and refreshes its content each time the event fires.
 */
using UnityEngine;

public class GameScreenCrusader : MonoBehaviour, IGameScreen {
	#region Editor
	public UIButton btnBack;
	public UIButton btnReset;
	public UIButton btnRule;
	public UIButton btnRedeem;
	public UILabel labelCampaignName;

	public Transform updatingRoot;

	private IBattleTocMapInfoProvider m_infoprovider;
	#endregion

	#region Mono
	void Awake () {
		if(btnBack != null) {
			EventDelegate.Add(btnBack.onClick, HandleBtnBackClick);
		}

		if(btnRedeem != null) {
			EventDelegate.Add(btnRedeem.onClick, HandleBtnRedeemClick);
		}

		if(btnReset != null) {
			EventDelegate.Add(btnReset.onClick, HandleBtnResetClick);		
		}

		if(btnRule != null) {
			EventDelegate.Add(btnRule.onClick, HandleBtnRuleClick);
		}

		if(updatingRoot != null) {
			Destroy(updatingRoot.gameObject);
		}
	}
	#endregion

	#region UITocMap
	private void HandleBtnRuleClick() {
		if(m_infoprovider != null) {
			m_infoprovider.Rule();
		}
	}

	private void HandleBtnResetClick() {
		if(m_infoprovider != null) {
			m_infoprovider.Reset();
		}
	}

	private void HandleBtnBackClick() {
		if(m_infoprovider != null) {
			m_infoprovider.Back();
		}
	}

	private void HandleBtnRedeemClick() {
		if(m_infoprovider != null) {
			m_infoprovider.Redeem();
		}
	}

	private void SetContent() {
		if(m_infoprovider == null) {
			return;
		}

		if(labelCampaignName != null) {
			// tierName is read again on every OnTocUpdate, so the label follows the provider's
			// current tier.
			labelCampaignName.text = m_infoprovider.tierName;
		}
	}
	#endregion
	
	#region Event

	private void OnTocUpdate() {
		if(updatingRoot != null) {
			NGUITools.SetActive(updatingRoot.gameObject, false);
		}

		SetContent();
	}

	#endregion
	
	#region IGameScreen
	public object PassbyObject {
		set {
			// Unsubscribing from the previous provider stops it from calling OnTocUpdate on this
			// screen after it has been replaced.
			if(m_infoprovider != null) {
				m_infoprovider.OnTocUpdate -= OnTocUpdate;
				m_infoprovider = null;
			}
			
			m_infoprovider	= value as IBattleTocMapInfoProvider;
			// A value of the wrong type leaves no provider and no subscription, so every button
			// does nothing.
			if(m_infoprovider == null) {
				return;
			}
			m_infoprovider.OnTocUpdate += OnTocUpdate;
			

			if(updatingRoot != null) {
				NGUITools.SetActive(updatingRoot.gameObject, false);
			}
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
