/*
 * Fills a tower entry with its icon and level, and hides the new and upgrade markers when those
 * flags are off.
 */
using UnityEngine;

public class UIFortressUpgradeItem : MonoBehaviour {
	public UILabel isNew;
	public UISprite upgradeIcon;
	public UITexture icon;
	public UILabel level;
	
	public void SetContent(UIFortressUpgradeTowerInfo info){
		UIUtility.SetTexture(icon , info.icon);
		if(!info.isNew){
			NGUITools.SetActive(isNew.gameObject, false);
		}
		if(!info.isUpgrade){
			NGUITools.SetActive(upgradeIcon.gameObject, false);
		}
		level.text = info.level.ToString();
	}
}
