/*
 * Fills a hero detail panel during deployment: name, level, role icon, profession, text, energy
 * growth and a scrolling list of ability slots. While the scroll view is being dragged, the info
 * provider's interaction is switched off. Ability items report a long press upward through
 * OnHeroAbilitySelected, which opens the ability popup, and OnHeroAbilityRelease closes it.
 * SetContent must receive the provider, since the drag handlers use whatever provider it stored
 * last.
 */
using UnityEngine;
using System;
/*
角色属性界面
 * */

public class UIDeployHeroInfoPanel : MonoBehaviour
{
    public UIDeploySkillInfoItem[] abilityList;
    public UIGrid gridRoot;
    public UIScrollView scrollView;

    public bool isPlayer;
    
	public UILabel energyRate;
	public UILabel heroName;
	public UILabel heroLevel;
	
	public UILabel preamble;
	public UILabel profession;
	
	public Transform iconHeroRole;

	public UIHeroAbilityInfoPopup abilityPopup;

    public UIBattlePlayerHeroItem heroItem;

    private ICombatDeployInfoProvider m_infoProvider;

    /// <summary>
    /// Subscribes once in Awake. Until SetContent runs, a drag does nothing because m_infoProvider
    /// is null.
    /// </summary>
    void Awake()
    {
        if (scrollView != null)
        {
            scrollView.onDragStarted += HandleOnScrollViewDragStarted;
            scrollView.onDragFinished += HandleOnScrollViewDragFinished;
        }
    }

    void HandleOnScrollViewDragStarted()
    {
        if (m_infoProvider != null)
            m_infoProvider.SetInteractionEanbled(false);
    }

    void HandleOnScrollViewDragFinished()
    {
        if (m_infoProvider != null)
            m_infoProvider.SetInteractionEanbled(true);
    }

    public void SetContent(UIArmyAbilityInfo hero, ICombatDeployInfoProvider infoProvider)
    {
        m_infoProvider = infoProvider;
		
		if(energyRate != null)
		{
            // "n1" keeps one decimal place, so a rate of 3 shows as "3.0".
            energyRate.text = string.Format("{0:n1}", hero.energyGrowsRate);
		}

        if (heroItem != null)
        {
            heroItem.SetInfo(hero);
        }
        
		if(iconHeroRole != null)
		{
            UIUtility.SetImage(iconHeroRole, hero.roleIcon);
		}
		if(preamble != null)
		{
            // Falls back to the localized description when the hero has no preamble text.
            if (!string.IsNullOrEmpty(hero.preamble))
            {
                preamble.text = UIUtility.GetLocal(hero.preamble);
            }
            else
            {
                preamble.text = UIUtility.GetLocal(hero.description);
            }			
		}

        if (profession != null)
        {
            profession.text = UIUtility.GetLocal(hero.heroProfession);
        }
		if(heroName != null)
		{
			heroName.text = UIUtility.GetLocal(hero.name);
		}

		if(heroLevel != null)
		{
			heroLevel.text = hero.level.ToString();
		}
        
        // Closes any ability popup left open from a hero shown earlier.
        OnHeroAbilityRelease();
        
		if(abilityList != null)
		{
			for(var i = 0; i < abilityList.Length; ++i)
			{
                var item = abilityList[i];
				if(item == null)
				{
					continue;
				}
				// A slot is hidden when the ability list is missing, shorter than the slot index,
				// or holds null at that index.
				if(hero.abilitys == null || hero.abilitys.Count <= i || hero.abilitys[i] == null)
				{
					NGUITools.SetActive(item.gameObject, false);
                    
				}
				else
				{
                    NGUITools.SetActive(item.gameObject, true);
					item.SetContent(hero.abilitys[i]);
				}
			}
            
		}
        // Invoke with a delay of 0 runs FilterItemList on a later frame, after the slot
        // activations made here.
        Invoke("FilterItemList", 0.0f);
	}

    private void FilterItemList()
    {
        
        if (gridRoot != null)
        {
            gridRoot.enabled = true;
            gridRoot.Reposition();
        }
        if (scrollView != null)
        {
            scrollView.ResetPosition();
            
        }
        
    }
	
	private void OnHeroAbilitySelected(UIHeroAbilityInfo abilityInfo)
	{
        if (abilityInfo != null && abilityPopup != null)
        {
            NGUITools.SetActive(abilityPopup.gameObject, true);
            abilityPopup.SetInfo(abilityInfo);
        }
	}
	
	private void OnHeroAbilityRelease()
	{
        if (abilityPopup != null)
        {
            NGUITools.SetActive(abilityPopup.gameObject, false);
        }
	}
	
}
