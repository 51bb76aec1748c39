/*
 * Shows one hero equipment slot: a rank-colored frame, an icon, the level requirement and a status
 * marker. Clicks are reported to ancestors with this component as the argument. SetInfo finds the
 * UIButton if none is assigned and registers it under a slot key. A null slot disables the button.
 * ShowStatus turns on only the marker that matches the status, and PlayerEquip plays an equip
 * animation using the slot's icon.
 */
using UnityEngine;
using I2.Loc;

public class UIHeroEquipButton : MonoBehaviour
{
	private const string NOT_EQUIPED_ICON = "unequiped";

	public Transform equipStatus_avaliable;
	public Transform equipStatus_cantEquip;
	public Transform equipStatus_craft;
	public Transform equipStatus_miss;
	public UISprite colorRankSprite;
	public int index;
	public UITexture icon;
	public UILabel levelRequirement;
	public UIButton m_button;
	UIHeroEquipSlotInfo m_info;

	public Transform equipAnimation;

	public UIHeroEquipSlotInfo Info
	{
		get
		{
			return this.m_info;
		}
	}

    void Awake()
    {
        Check();

		if (this.m_button != null)
		{
			EventDelegate.Add (m_button.onClick, new EventDelegate.Callback (HandleOnButtonClicked));
		}
   	}

	private void Check()
    {
        if (this.m_button == null)
		{
			this.m_button = GetComponent<UIButton>();
		}
	}

	public void SetInfo(UIHeroEquipSlotInfo slotInfo)
	{
        // Check runs here as well, so SetInfo still has a button if it is called before this
        // object's Awake.
        Check();

		this.m_info = slotInfo;

		// The key uses a 1-based slot number, so index 0 gives "HeroPromotionSlot_1". The key is
		// registered even for a null slot.
		GameButton.ScriptSetup(this.m_button.gameObject, "HeroPromotionSlot_" + (index + 1).ToString());

		if(this.m_info == null)
		{
			this.m_button.isEnabled = false;
			return;
		}

		if (this.levelRequirement != null)
        {
            // The localized format string receives the required level as {0}.
            this.levelRequirement.text = string.Format(ScriptLocalization.Get("ITEM/EQUIP_LEVEL_LIMIT_SMALL"), this.m_info.level);
		}

		this.m_button.isEnabled = true;

		// Color rank
		if(this.colorRankSprite != null)
		{
            this.colorRankSprite.spriteName = UIUtility.GetItemFrameIcon(this.m_info.colorRank);
            this.colorRankSprite.color = UIUtility.GetItemFragmentColor(this.m_info.colorRank);
		}

		// Icon
		if(this.icon != null)
		{
			UIUtility.SetTexture(this.icon, this.m_info.icon, "missing_texture");
		}

		if(this.equipAnimation != null)
		{
			// Hidden on every SetInfo so that an earlier equip animation does not stay visible.
			NGUITools.SetActive(this.equipAnimation.gameObject, false);
		}

		ShowStatus();
	}

	private void HandleOnButtonClicked()
	{
		SendMessageUpwards("OnHeroEquipButtonClicked", this, SendMessageOptions.DontRequireReceiver);
	}
	
	private void ShowStatus()
	{
		// switch it's status;
		if(this.equipStatus_avaliable != null) 
		{
			// Each marker is shown only on an exact status match, so Equiped shows none of them.
			NGUITools.SetActive(this.equipStatus_avaliable.gameObject, this.m_info.status == HeroEquipItemStatus.Available);
		}

		if(this.equipStatus_cantEquip != null)
		{
			NGUITools.SetActive(this.equipStatus_cantEquip.gameObject, this.m_info.status == HeroEquipItemStatus.CantEquip);
		}

		if(this.equipStatus_miss != null)
		{
			NGUITools.SetActive(this.equipStatus_miss.gameObject, this.m_info.status == HeroEquipItemStatus.Miss);
		}

		if(this.equipStatus_craft != null)
		{
			NGUITools.SetActive(this.equipStatus_craft.gameObject, this.m_info.status == HeroEquipItemStatus.Craft);
		}

		if(this.icon != null)
		{
			// The icon is fully opaque only when the item is equipped and half transparent
			// otherwise.
			if(m_info.status == HeroEquipItemStatus.Equiped)
			{
				this.icon.color = new Color(1, 1, 1, 1);
			}
			else
			{
				this.icon.color = new Color(1, 1, 1, 0.5f);
			}
		}
	}

	public void PlayerEquip()
	{
		if (this.equipAnimation != null && this.m_info != null)
		{
			UIUtility.SetImage(this.equipAnimation, this.m_info.icon);

			NGUITools.SetActive(this.equipAnimation.gameObject, true);
			
			UIUtility.PlayTweener(this.equipAnimation.gameObject, true);
		}
	}
}
