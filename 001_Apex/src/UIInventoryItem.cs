/*
 * Shows one inventory slot, with an icon or fragment icon, a frame sprite chosen by colorRank, and
 * a quantity label. It is filled either from a UIInventoryItemInfo or from a UIGameThingInfo
 * reward. The stored info supplies the id for the Id property and for the OnItemClicked message
 * sent up the hierarchy on a button click. Press tracking is optional: InitPress, reached directly
 * or through SetPressable(true), adds an event trigger whose events become OnItemPress and
 * OnItemRelease messages carrying this component. The clickable and pressable flags only gate
 * sending; they never unhook handlers.
 */
using UnityEngine;

public class UIInventoryItem : MonoBehaviour , IUIRewardItem , IUISelectItem
{
	public Transform icon;
    public Transform fragmentIcon;

    public Transform highlight;
	public UILabel labelQuantity;
    public Transform noticeTran;
    public UIButton m_btns;

    protected UIInventoryItemInfo m_info;
    private bool m_initPress = false;

    protected bool m_clickable = true;

    public UIInventoryItemInfo Info { get { return m_info; } }
	public string Id { get { return m_info != null ? m_info.id : null; } }
	/// <summary>
	/// This property is write-only: it toggles the highlight object and has no getter.
	/// </summary>
	public bool Selected { set
		{
			if(highlight != null)
			{
				NGUITools.SetActive(highlight.gameObject, value);
			}
		}
	}

    /// <summary>
    /// The highlight starts hidden, and the click handler is hooked once here, so m_btns must be
    /// assigned before Awake for clicks to send messages.
    /// </summary>
    protected virtual void Awake()
	{
		if(highlight != null)
		{
			NGUITools.SetActive(highlight.gameObject, false);
		}

        if(m_btns != null)
        {
            EventDelegate.Add(m_btns.onClick, HandleOnButtonClick);
        }
    }

    protected virtual void Start()
    {
        
    }

    void HandleOnButtonClick()
    {
        if (m_clickable && m_info != null)
        {
            this.SendMessageUpwards("OnItemClicked", m_info.id, SendMessageOptions.DontRequireReceiver);
        }
    }

    public virtual void SetInfo(UIInventoryItemInfo info, bool showQuantity = true)
	{
        // When a different item or no item replaces the current one, a release message is sent
        // first so that listeners do not keep a press on the old id.
        if(m_info != null)
        {
            if(info == null || m_info.id != info.id)
            {
                OnRelease();
            }
        }

		m_info = info;
		// A null info clears the stored data but leaves the icons and labels as they were.
		if(m_info == null)
		{
			return;
		}

        if(noticeTran != null)
        {
            NGUITools.SetActive(noticeTran.gameObject, false);
        }

        if (icon != null)
		{
            // Exactly one of icon and fragmentIcon ends up active, chosen by isFragment.
            if(!info.isFragment)
            {
                UIUtility.SetImage(icon, info.icon);
            }

            NGUITools.SetActive(icon.gameObject, !info.isFragment);
		}

        if(fragmentIcon != null)
        {
            if(info.isFragment)
            {
                UIUtility.SetImage(fragmentIcon, info.icon);
            }

            NGUITools.SetActive(fragmentIcon.gameObject, info.isFragment);
        }

		var sprite = gameObject.GetComponent<UISprite>();
		if(sprite != null)
		{
            sprite.spriteName = info.isFragment ? UIUtility.GetItemFragmentIcon(info.colorRank) : UIUtility.GetItemFrameIcon(info.colorRank);
            sprite.color = UIUtility.GetItemFragmentColor(info.colorRank);
        }

		if (labelQuantity != null)
        {
			NGUITools.SetActive(labelQuantity.gameObject, showQuantity);
            // A quantity of 1 or less shows an empty label: 1 gives "" and 5 gives "5".
            labelQuantity.text = info.quantity > 1 ? info.quantity.ToString() : string.Empty;
		}
	}

    /// <summary>
    /// 修改显示的数量
    /// </summary>
    /// <param name="str"></param>
    public void ResetCountLabelInfo(string str)
    {
        // Only the text is replaced; the label's visibility stays as the last SetInfo left it, and
        // the next SetInfo overwrites this text.
        if (labelQuantity != null)
        {
            labelQuantity.text = str;
        }
    }
	
	public virtual void SetInfo(UIGameThingInfo reward)
	{
		if (icon != null)
		{
            if(!reward.isFragment)
            {
                UIUtility.SetImage(icon, reward.icon);
            }

            NGUITools.SetActive(icon.gameObject, !reward.isFragment);
		}

        if (fragmentIcon != null)
        {
            if (reward.isFragment)
            {
                UIUtility.SetImage(fragmentIcon, reward.icon);
            }

            NGUITools.SetActive(fragmentIcon.gameObject, reward.isFragment);
        }

        // A fresh info holding only the reward id replaces m_info, so Id and click messages work
        // but the other fields of Info keep their defaults. Unlike the other overload, no release
        // message is sent.
        m_info = new UIInventoryItemInfo();
		m_info.id = reward.id;

		var sprite = gameObject.GetComponent<UISprite>();
		if(sprite != null)
		{
            sprite.spriteName = reward.isFragment ? UIUtility.GetItemFragmentIcon(reward.colorRank) : UIUtility.GetItemFrameIcon(reward.colorRank);
            sprite.color = UIUtility.GetItemFragmentColor(reward.colorRank);
        }

        if(labelQuantity != null)
        {
            labelQuantity.text = reward.count > 1 ? reward.count.ToString() : string.Empty;
        }

        if(noticeTran != null)
        {
            var combatReward = reward as UICombatReward;
            // Only a UICombatReward can turn the notice on; any other reward hides it.
            var notice = combatReward != null ? combatReward.notice : false;

            NGUITools.SetActive(noticeTran.gameObject, notice);
        }
    }

	public void SetClickable(bool value)
	{
		m_clickable = value;
	}

    protected bool m_pressable = true;
    public void SetPressable(bool value)
    {
        m_pressable = value;
        if(value)
        {
            InitPress(); 
        }
    }

    public void InitPress()
    {
        // Runs once per component: the flag stops duplicate handlers from being added on repeated
        // SetPressable(true) calls.
        if (m_btns == null||m_initPress)
        {
            return;
        }

        var buttonTrigger = NGUITools.AddMissingComponent<UIEventTrigger>(m_btns.gameObject);

        // Press and drag-over start a press; release, drag-out and drag-end all end it.
        EventDelegate.Add(buttonTrigger.onPress, OnPress);
        EventDelegate.Add(buttonTrigger.onRelease, OnRelease);
        EventDelegate.Add(buttonTrigger.onDragOver, OnPress);
        EventDelegate.Add(buttonTrigger.onDragOut, OnRelease);
        EventDelegate.Add(buttonTrigger.onDragEnd, OnRelease);

        m_initPress = true;
    }

    void OnPress()
    {
        if (m_pressable)
        {
            this.SendMessageUpwards("OnItemPress", this, SendMessageOptions.DontRequireReceiver);
        }
    }

    void OnRelease()
    {
        if (m_pressable)
        {
            this.SendMessageUpwards("OnItemRelease", this, SendMessageOptions.DontRequireReceiver);
        }
    }
}
