using UnityEngine;

/// <summary>
/// One choice in the PvP tower selection list. Clicking it asks the owner dialog to switch to this
/// tower type unless the choice is blocked.
/// </summary>
public class UIBattlePvpEditTeamSelectTowerItem : MonoBehaviour {

	private bool locked = false;

	private string type = string.Empty;

	[HideInInspector]
	public GameDialogBattleTowerSelect owner;

	public UILabel nameLabel;

	public UITexture icon;

	public UIButton clickButton;

	public GameObject stateBlock;

	// Use this for initialization
	void Start () {
		if(clickButton != null)
		{
			EventDelegate.Add(clickButton.onClick, OnButtonClickChange);
		}
	}
	
	void OnButtonClickChange()
	{
		if(!locked)
		{
			// owner is set from code, as it is hidden in the inspector, and must be assigned
			// before any click.
			owner.ChangeTower(type);
		}
	}

	public void SetContent(UIEditTeamSelectShootingTower info)
	{
		type = info.type;
		nameLabel.text = info.name;
		UIUtility.SetTexture(icon, info.icon);
		locked = info.block;
		// The block marker follows the blocked state, so a reused item shows it only when
		// the current tower is blocked.
		NGUITools.SetActive(stateBlock, info.block);
	}
}
