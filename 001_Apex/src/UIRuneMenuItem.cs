/*
 * Menu entry for a rune set or slot that toggles its own check mark on each click and tells
 * ancestors through HandleMenuItemClick. With a set loaded the message carries the set key,
 * otherwise it carries the slot number. SetContent also shows the set icon and a rune count badge,
 * hiding the badge when the count is zero or less.
 */
using net.velmevel.proto;
using UnityEngine;

public class UIRuneMenuItem : MonoBehaviour
{
    public UIButton button;
    public UITexture icon;

    public string typeID;

    public int slot;

    bool m_selected = false;

    public GameObject checkMark;

    public UILabel runeCount;

    void Awake()
    {
        if (button != null)
        {
            EventDelegate.Add(button.onClick, HandleButtonClick);
        }
    }

    public void SetContent(UIRuneSetInfo setDef)
    {
        if (setDef == null)
        {
            // A null set clears typeID, so clicks report the slot instead.
            typeID = null;

            if (icon != null)
            {
                NGUITools.SetActive(icon.gameObject, false);
            }

            return;
        }

        if (button != null)
        {
            NGUITools.AddMissingComponent<GameButton>(button.gameObject).ScriptAwake("RuneCategory_" + setDef.set);
        }

        typeID = setDef.set;

        if (icon != null)
        {
            NGUITools.SetActive(icon.gameObject, true);
            UIUtility.SetTexture(icon, setDef.iconStr);
        }

        if (runeCount != null)
        {
            if (setDef.runeCount > 0)
            {
                runeCount.text = setDef.runeCount.ToString();
                NGUITools.SetActive(runeCount.gameObject, true);
            }
            else
            {
                NGUITools.SetActive(runeCount.gameObject, false);
            }

        }

    }

    private void HandleButtonClick()
    {
        // The check mark flips before the message is sent, so receivers see the new state.
        selected = !m_selected;

        if (!string.IsNullOrEmpty(typeID))
        {
            SendMessageUpwards("HandleMenuItemClick", typeID, SendMessageOptions.DontRequireReceiver);
        }
        else
        {
            SendMessageUpwards("HandleMenuItemClick", slot, SendMessageOptions.DontRequireReceiver);
        }
    }

    public bool selected
    {
        get
        {
            return m_selected;
        }
        set
        {
            m_selected = value;
            if (checkMark != null)
            {
                NGUITools.SetActive(checkMark, m_selected);
            }
        }
    }
}
