/*
 * Defender deployment menu whose edit, back and test buttons forward to an
 * IDefenderDeoployInfoProvider set through PassbyObject. Each handler does nothing while no
 * provider is set.
 */
using UnityEngine;

public class GameScreenDefenderDeploy : MonoBehaviour, IGameScreen {
	public UIButton buttonEdit;
	public UIButton buttonBack;
	public UIButton buttonTest;

	private IDefenderDeoployInfoProvider m_infoProvider;

	#region Mono
	void Awake () {
		if(buttonBack != null) {
			EventDelegate.Add(buttonBack.onClick, OnButtonBackClick);
		}

		if(buttonEdit != null) {
			EventDelegate.Add(buttonEdit.onClick, OnButtonEditClick);
		}

		if(buttonTest != null) {
			EventDelegate.Add(buttonTest.onClick, OnButtonTestClick);
		}
	}
	#endregion

	#region Event
	private void OnButtonEditClick() {
		if(m_infoProvider != null) {
			m_infoProvider.ShowEdit();
		}
	}

	private void OnButtonBackClick() {
		if(m_infoProvider != null) {
			m_infoProvider.Back();
		}
	}

	private void OnButtonTestClick() {
		if(m_infoProvider != null) {
			m_infoProvider.TestDefenderBattle();
		}
	}
	#endregion

	#region Logic
	private void SetContent() {
	}
	#endregion

	#region IGameScreen
	public object PassbyObject {
		set {
			m_infoProvider	= value as IDefenderDeoployInfoProvider;
			if(m_infoProvider == null) {
				// The error is only logged; the null provider is kept and SetContent still runs.
				Debug.LogError("Passby of screen \"DefenderDeploy\" should implement IDefenderDeoployInfoProvider");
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
