/*
 * Shows a hero's abilities across a fixed set of item slots and opens an info popup for a chosen
 * ability. Init only stores the hero and an optional ability id. The slots are drawn by SetInfo,
 * which OnEnable calls every time the panel becomes active. The ability window is hidden on Awake
 * and again on disable.
 */
using UnityEngine;

public class UIHeroAbilityPanel : MonoBehaviour
{
	public UILabel labelPoints;
	public UIHeroAbilityPanelItem[] items;
	public UIHeroAbilityInfoPopup infoPopup;
	public UIAbilityWindow abilityWindow;
	public int abilitySlot;

	private UIHeroInfo m_info;
	private string m_abilityId;

	void Awake()
	{
		if(abilityWindow != null)
		{
			abilityWindow.gameObject.SetActive(false);
		}
	}

	void OnEnable()
	{		
		// Before Init or SetInfo has supplied a hero, m_info is null and SetInfo returns without
		// drawing anything.
		SetInfo(m_info, m_abilityId);
	}

	void OnDisable()
	{		
		if(abilityWindow != null)
		{
			abilityWindow.gameObject.SetActive(false);
		}
	}

	public void Init(UIHeroInfo info, string abilityId = null)
	{
		this.m_info = info;
		this.m_abilityId = abilityId;
	}

	public void SetInfo(UIHeroInfo info, string abilityId = null)
	{
		if(info == null || info.abilities == null)
		{
			return;
		}

		this.m_info = info;
		this.m_abilityId = abilityId;

		for(int i = 0; i < items.Length; i++)
		{
			// Slots beyond the ability count are hidden. Abilities beyond the slot count are not
			// shown.
			if(i < info.abilities.Count)
			{
				NGUITools.SetActive(items[i].gameObject, true);
				items[i].SetInfo(info.abilities[i]);
			}
			else
			{
				NGUITools.SetActive(items[i].gameObject, false);
			}
		}
			
		if(!string.IsNullOrEmpty(m_abilityId))
		{
			// Passing an ability id asks ancestors to treat that ability as pressed; it is skipped
			// when no one receives the message.
			SendMessageUpwards("OnAbilityPress", m_abilityId, SendMessageOptions.DontRequireReceiver);
		}
	}
		
	public void ShowPopPanel(UIHeroAbilityInfo info)
	{
		if(infoPopup == null)
		{
			return;
		}

		NGUITools.SetActive(infoPopup.gameObject, true);		
		infoPopup.SetInfo(info);

		if(info != null)
		{
			for(int i = 0; i < items.Length; i++)
			{
				UIHeroAbilityPanelItem item = items[i];
				// The matching slot is highlighted and its index is recorded in abilitySlot. All
				// other slots are deselected.
				if(item.m_info != null && item.m_info.id == info.id)
				{
					abilitySlot = i;
					item.SetSelected(true);
				}
				else
				{
					item.SetSelected(false);
				}
			}	
		}
	}
}
