/*
 * Shows the details of one inventory item. A null detail hides the panel; otherwise the panel is
 * shown, and the name, long description, quantity, requirements and item widget are filled, with
 * the equip button enabled by the caller's flag. Each time the panel is enabled, OnEnable
 * registers the info and equip buttons with GameButton under fixed names.
 */
using UnityEngine;

public class UIInventoryEquipInfoPanel : MonoBehaviour {

    public UILabel labelName;

    public UILabel labelSubtitle;

    public UILabel labelBody;
	
	public UILabel labelRequrements;

    public UIButton buttonEquip;

    public UIInventoryItem uiItem;

    public UIButton buttonInfo;

    void OnEnable() {
        if(buttonInfo != null) {
            GameButton.ScriptSetup(buttonInfo.gameObject, "ItemInfo");
        }
        if(buttonEquip != null) {
            GameButton.ScriptSetup(buttonEquip.gameObject, "ItemEquip");
        }
    }


    public void SetInfo(UIInventoryItemDetail detail, bool isEquipable) {
        if (detail == null) {
            // The activeSelf checks skip calls when the panel is already in the wanted state.
            if (gameObject.activeSelf) {
                NGUITools.SetActive(this.gameObject, false);
            }
            return;
        }
        if (!gameObject.activeSelf) {
            NGUITools.SetActive(this.gameObject, true);
        }
        if (labelName != null) {
            UIUtility.SetLocal(labelName, detail.name);
        }
        if (labelBody != null) {
            UIUtility.SetLocal(labelBody, detail.longDescription);
        }
        if (labelSubtitle != null) {
            // The subtitle shows only the quantity, converted to text.
            labelSubtitle.text = string.Format("{0}" , detail.quantity);
        }
		if (labelRequrements != null) {
			labelRequrements.text = detail.requirements;
		}
        if (uiItem != null) {
            uiItem.SetInfo(detail, false);
        }
        if (buttonEquip != null) {
            buttonEquip.isEnabled = isEquipable;
        }
    }

}
