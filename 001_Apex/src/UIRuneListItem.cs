/*
 * Displays a rune in a list or as a reward: frame sprite and colour by rank, icon, stars and slot
 * marker, plus a selection highlight. SetContent takes a rune info and also tags the button with a
 * GameButton id, while SetInfo takes a reward and draws the icon from it; both fall back to
 * ClearInfo when rune data is null. Clicks send HandleRuneListItemClick with the rune id while
 * clickable, and presses send OnItemPress and OnItemRelease while pressable.
 */
using UnityEngine;
using net.velmevel.proto;

public class UIRuneListItem : MonoBehaviour, IUIRewardItem, IUISelectItem
{
    public UIRuneSlot slotType;
    public UITexture icon;
    public StarRating stars;
    public Transform selected;
    public UIButton button;

    public UIRuneItemInfo itemInfo;

    protected bool m_pressable = false;
    protected bool m_clickable = true;

    void Awake()
    {
        if (button != null)
        {
            EventDelegate.Add(button.onClick, HandleButtonClick);
        }
    }

    private void HandleButtonClick()
    {
        if (itemInfo != null && m_clickable)
        {
            // Nothing is sent before content is set or after ClearInfo, since itemInfo is null
            // then.
            SendMessageUpwards("HandleRuneListItemClick", Id, SendMessageOptions.DontRequireReceiver);
        }
    }

    void OnDisable()
    {
    }

    public string Id
    {
        get
        {
            // Empty when there is no info; the level comparer falls back on this value for ties.
            if (itemInfo == null)
            {
                return string.Empty;
            }

            return itemInfo.id;
        }
    }

    /// <summary>
    /// Write-only: it toggles the highlight object and keeps no state of its own.
    /// </summary>
    public bool Selected
    {
        set
        {
            if (selected != null)
            {
                NGUITools.SetActive(selected.gameObject, value);
            }
        }
    }

    /// <summary>
    /// Hides the visuals and resets the icon tint to white, so a later fill starts from a neutral
    /// colour.
    /// </summary>
    void ClearInfo()
    {
        if (icon != null)
        {
            NGUITools.SetActive(icon.gameObject, false);
            icon.color = Color.white;
        }

        if (slotType != null)
        {
            NGUITools.SetActive(slotType.gameObject, false);
        }

        if (stars != null)
        {
            NGUITools.SetActive(stars.gameObject, false);
        }

        Selected = false;

        itemInfo = null;
    }

    public void SetContent(UIRuneItemInfo runeItem)
    {
        if (runeItem == null)
        {
            ClearInfo();
            return;
        }

        itemInfo = runeItem;

        if (stars != null)
        {
            NGUITools.SetActive(stars.gameObject, true);
            stars.SetStars(runeItem.rating);
        }

        // The frame sprite is looked up on this object itself, not on the button.
        UISprite sp = this.gameObject.GetComponent<UISprite>();
        if (sp != null)
        {
            sp.spriteName = UIUtility.GetItemFrameIcon(runeItem.frameRank);
            sp.color = UIUtility.GetItemFragmentColor(runeItem.frameRank);
        }

        if (button != null)
        {
            button.normalSprite = UIUtility.GetItemFrameIcon(runeItem.frameRank);

            // GameButton is added only if missing, then given an id of Rune_ plus the rune id on
            // every fill.
            NGUITools.AddMissingComponent<GameButton>(button.gameObject).ScriptAwake("Rune_" + runeItem.id);
        }

        if (icon != null)
        {
            
            // Requires runeItem.setInfo to be non-null.
            UIUtility.SetTexture(icon, runeItem.setInfo.iconStr);
            NGUITools.SetActive(icon.gameObject, true);
            icon.color = runeItem.frameColor;
        }

        if (slotType != null)
        {
            NGUITools.SetActive(slotType.gameObject, true);
            slotType.slot = runeItem.slotIndex;
            slotType.stats = runeItem.progNumber;
        }

        Selected = false;
    }

    public virtual void SetInfo(UIGameThingInfo reward)
    {
        // reward itself must be non-null; only its runeInfo is checked.
        itemInfo = reward.runeInfo;

        if (itemInfo == null)
        {
            ClearInfo();
            return;
        }

        if (stars != null)
        {
            NGUITools.SetActive(stars.gameObject, true);
            stars.SetStars(itemInfo.rating);
        }

        if (icon != null)
        {
            // Unlike SetContent, the icon comes from the reward rather than the rune's set info,
            // and no GameButton id is assigned.
            UIUtility.SetTexture(icon, reward.icon);
            NGUITools.SetActive(icon.gameObject, true);
            icon.color = reward.runeInfo.frameColor;
        }

        if (slotType != null)
        {
            NGUITools.SetActive(slotType.gameObject, true);
            slotType.slot = itemInfo.slotIndex;
            slotType.stats = itemInfo.progNumber;
        }

        UISprite sp = this.gameObject.GetComponent<UISprite>();
        if (sp != null)
        {
            sp.spriteName = UIUtility.GetItemFrameIcon(itemInfo.frameRank);
            sp.color = UIUtility.GetItemFragmentColor(itemInfo.frameRank);
        }

        if (button != null)
        {
            button.normalSprite = UIUtility.GetItemFrameIcon(itemInfo.frameRank);
        }
    }

    public void SetClickable(bool value)
    {
        m_clickable = value;
        // Changing clickability also clears the highlight.
        Selected = false;
    }

    public void SetPressable(bool value)
    {
        m_pressable = value;
        if (value)
        {
            InitPress();
        }
    }

    public void InitPress()
    {
        if (button != null)
        {
            // Press events are wired on the button's object, so without a button, pressable has no
            // effect.
            var trigger = NGUITools.AddMissingComponent<UIEventTrigger>(button.gameObject);
            EventDelegate.Add(trigger.onPress, OnPress);
            EventDelegate.Add(trigger.onRelease, OnRelease);
            EventDelegate.Add(trigger.onDragOver, OnPress);
            EventDelegate.Add(trigger.onDragOut, OnRelease);
            EventDelegate.Add(trigger.onDragEnd, OnRelease);
        }
    }

    void OnPress()
    {
        if (m_pressable)
        {
            SendMessageUpwards("OnItemPress", this, SendMessageOptions.DontRequireReceiver);
        }
    }

    void OnRelease()
    {
        if (m_pressable)
        {
            SendMessageUpwards("OnItemRelease", this, SendMessageOptions.DontRequireReceiver);
        }
    }
}
