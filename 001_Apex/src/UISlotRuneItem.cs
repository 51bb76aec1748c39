/*
 * One equipped-rune slot bound to a fixed slotIndex. SetContent shows the stars and tinted set
 * icon, lights prong_1..prong_N from progNumber, hides the empty marker and records runeID. A null
 * rune returns the slot to its empty look. Clicking sends HandleItemSelected upward with runeID
 * only when the slot holds a rune.
 */
using UnityEngine;

public class UISlotRuneItem : MonoBehaviour
{
    public StarRating starRating;
    public UITexture icon;
    public Transform selected;
    public UIButton button;
    public UISprite frame;
    public Transform emptyTran;

    /// <summary>
    /// Set in the inspector and must match each rune's slotIndex; it also forms the button tag in
    /// Awake, so changing it later does not retag the button.
    /// </summary>
    public int slotIndex;
    public string runeID;

    void Awake()
    {
        if (button != null) {
            EventDelegate.Add(button.onClick, HandleItemClick);
            // AddMissingComponent reuses a GameButton already on the button, so the "RuneSlot_N"
            // tag is applied to exactly one component.
            NGUITools.AddMissingComponent<GameButton>(button.gameObject).ScriptAwake("RuneSlot_" + slotIndex);
        }
    }

    void HandleItemClick()
    {
        if (!string.IsNullOrEmpty(runeID)) {
            SendMessageUpwards("HandleItemSelected", runeID, SendMessageOptions.DontRequireReceiver);
        }
    }

    public void ClearContent()
    {
        if (starRating != null) {
            NGUITools.SetActive(starRating.gameObject, false);
        }
        if (icon != null) {
            NGUITools.SetActive(icon.gameObject, false);
            // The icon tint is reset to white when the slot is emptied.
            icon.color = Color.white;
        }
        for (int i = 1; i <= UIRuneSlot.statsMax; ++i) {
            Transform stat = transform.FindChild("prong_" + i);
            if (stat != null) {
                NGUITools.SetActive(stat.gameObject, false);
            }
        }
        if (emptyTran != null) {
            NGUITools.SetActive(emptyTran.gameObject, true);
        }
        
        // An empty runeID turns off click forwarding in HandleItemClick.
        runeID = string.Empty;
    }

    public void SetSelectValue(bool select)
    {
        if (selected != null) {
            NGUITools.SetActive(selected.gameObject, select);
        }
    }

    public void SetContent(UIRuneItemInfo runeItem)
    {
        if (runeItem == null) {
            ClearContent();
            return;
        }

        // A rune for another slot logs an error and leaves the slot showing its previous contents.
        if (runeItem.slotIndex != slotIndex) {
            Debug.LogError("Equipped rune item is in a wrong slot Index");
            return;
        }

        if (starRating != null) {
            NGUITools.SetActive(starRating.gameObject, true);
            starRating.SetStars(runeItem.rating);
        }

        if (icon != null) {
            NGUITools.SetActive(icon.gameObject, true);
            UIUtility.SetTexture(icon, runeItem.setInfo.iconStr);
            icon.color = runeItem.frameColor;
        }

        // An out-of-range progNumber aborts after the stars and icon were already updated, so the
        // prongs, empty marker and runeID keep their old values.
        if (runeItem.progNumber < 0 || runeItem.progNumber > UIRuneSlot.statsMax) {
            Debug.LogError("UIRuneSlot stats over range!");
            return;
        }

        // With progNumber 2 and statsMax 3, prong_1 and prong_2 turn on and prong_3 turns off.
        for (int i = 1; i <= UIRuneSlot.statsMax; ++i) {
            Transform stat = transform.FindChild("prong_" + i);
            if (stat != null) {
                NGUITools.SetActive(stat.gameObject, i <= runeItem.progNumber);
            }
        }

        if (emptyTran != null) {
            NGUITools.SetActive(emptyTran.gameObject, false);
        }

        runeID = runeItem.id;
    }
}
