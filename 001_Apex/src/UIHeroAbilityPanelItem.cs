/*
 * Shows one ability slot: name, icon, level, cost, and either the locked or the unlocked view.
 * Clicks are forwarded to ancestors with SendMessageUpwards. SetInfo stores the info and redraws
 * at once only when the object is active in the hierarchy. Otherwise m_infoChanged defers the
 * redraw to OnEnable. An upgrade click must pass ButtonMgr and the upgradable check before it
 * reaches the parents. Preview and target clicks send the ability id.
 */
using UnityEngine;

public class UIHeroAbilityPanelItem : MonoBehaviour
{
	public UILabel labelName;
	public Transform icon;
	public Transform rootUnlocked;
	public UILabel labelLevel;
	public UILabel labelCost;
	public UIButton buttonUpgrade;
	public UIButton buttonPreview;
	public Transform rootLocked;
	public UILabel labelUnlockInfo;

	public UIHeroAbilityInfo m_info;
	/// <summary>
	/// True while new info is waiting to be drawn. SetContent clears it.
	/// </summary>
	private bool m_infoChanged;
	public UIButton btnTarget;

	public Transform selectTran;
	public string effectName;
	/// <summary>
	/// The color used when the ability is upgradable. When it is not, defaultColor takes the
	/// disabled color, but the button stays clickable so that a click can show the warning.
	/// </summary>
	private Color buttonUpgradeDefaultColor = Color.white;

	void Awake()
	{
		if (this.buttonUpgrade != null)
		{
			EventDelegate.Add (buttonUpgrade.onClick, new EventDelegate.Callback (HandleOnButtonUpgradeClick));
		}

		if(this.buttonPreview != null)
		{
			EventDelegate.Add (buttonPreview.onClick, new EventDelegate.Callback (HandleOnButtonPreviewClick));
		}

		if(this.btnTarget != null)
		{
			EventDelegate.Add (btnTarget.onClick, new EventDelegate.Callback (HandleTargetClick));
		}
	}

	void OnEnable()
	{
		if (m_infoChanged)
		{
			SetContent(this.m_info);
		}
	}

	private void HandleOnButtonUpgradeClick()
	{
		// The ButtonMgr key is "HeroAddAbility_" plus the ability id. A false answer stops the
		// click.
		if (ButtonMgr.Instance.NotifyButtonActivate("HeroAddAbility_" + m_info.id) == false)
			return;

		if(!m_info.upgradable)
		{
			// Shows the localized reason as a warning instead of sending the upgrade request.
			GameUI.Message(UIUtility.GetLocal(m_info.unupgradableInfo), GameUI.MessageType.Warning);
			return;
		}

		SendMessageUpwards("OnButtonAbilityUpgradeClicked", this, SendMessageOptions.DontRequireReceiver);
	}

	private void HandleOnButtonPreviewClick()
	{		
		SendMessageUpwards("OnButtonAbilityPreviewClicked", this.m_info.id, SendMessageOptions.DontRequireReceiver);
	}

	public void SetInfo(UIHeroAbilityInfo info)
	{
		if(info == null)
		{
			return;
		}
			
		this.m_info = info;
		m_infoChanged = true;

		if (btnTarget != null)
			btnTarget.isEnabled = !info.IsLocked;

		if (this.gameObject.activeInHierarchy)
		{
			this.SetContent (m_info);
		}
	}
		
	public void SetSelected(bool value)
	{
		if(this.selectTran != null)
		{
			NGUITools.SetActive(selectTran.gameObject, value);
		}
	}

	private void SetContent(UIHeroAbilityInfo info)
	{
		// Cleared first, even for null info, so OnEnable does not retry.
		m_infoChanged = false;
		if (info == null)
			return;
		bool locked = info.IsLocked;

		if(labelName != null)
		{
			UIUtility.SetLocal(labelName, info.displayName);
		}

		if(icon != null)
		{
			UIUtility.SetImage(icon, info.icon, "icon_ability_unknown");
		}

		if(rootLocked != null)
		{
			// The unlock text is written only for locked abilities.
			if (locked && labelUnlockInfo != null)
			{
				labelUnlockInfo.text = info.unlockInfo;
			}
			NGUITools.SetActive(rootLocked.gameObject, locked);
		}
		if(rootUnlocked != null)
		{
			if(!locked)
			{
				if(labelLevel != null)
				{
					// For example, level 3 shows "Lv.3".
					labelLevel.text = string.Format("Lv.{0}", info.level);
				}

				if(labelCost != null)
				{
					labelCost.text = info.cost.ToString();
				}

				if(buttonUpgrade != null)
				{
					buttonUpgrade.defaultColor = info.upgradable ? buttonUpgradeDefaultColor : buttonUpgrade.disabledColor;
				}
			}
			NGUITools.SetActive(rootUnlocked.gameObject, !locked);
		}
	}
		
	public void HandleTargetClick()
	{
		SendMessageUpwards("OnAbilityPress",this.m_info.id,SendMessageOptions.DontRequireReceiver);
	}

	public void PlayLevelUpFX()
	{
		if (!string.IsNullOrEmpty(effectName))
		{
			// The effect spawns at the icon's world position, so icon must be assigned.
			IFXInstance instance = FXMgr.PlayFX(effectName, this.icon.position, new Quaternion());
			if (instance != null)
			{
				// Puts the effect on this item's layer so it renders alongside the UI.
				NGUITools.SetLayer(instance.GameObject, gameObject.layer);
				
				FXAnimCtrl control = instance.GameObject.GetComponent<FXAnimCtrl>();
				// An effect without an FXAnimCtrl is stopped right away, with a warning.
				if (control == null)
				{
					Debug.LogWarning("No anim ctrl component found on " + instance.Config.name + ".  Stopping FX.");
					FXMgr.StopFX(instance);
				}
			}
			else
			{
				Debug.LogWarning("Unable to create effect " + effectName);
			}
		}
	}
}
