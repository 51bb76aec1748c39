/*
 * Fills a compact hero popup from one ability info: hero item, name, level, profession, energy
 * growth rate and an optional skill block. The skill block shows the ability's name, level,
 * description and energy cost, or is hidden when the hero has no ability.
 */
using UnityEngine;

public class UIDeployPopInfoPanel : MonoBehaviour
{

    public UIBattleHeroItem heroItem;
    public UILabel labelName;
    public UILabel labelLevel;
    public UILabel labelUnit;
    public UILabel labelSkill;
    public UILabel labelSkillDesc;
    public UILabel labelSkillLevel;
    public UIEnergyGrid energyGrid;

    public Transform skillInfo;
    
	public UILabel energyRate;

    public void SetContent(UIArmyAbilityInfo info)
    {
        // A null info leaves every widget as it was.
        if (info == null) return;
        if (heroItem != null)
        {
            heroItem.SetInfo(info);
        }
        if (labelName != null)
        {
            UIUtility.SetLocal(labelName, info.name);
        }

        if (labelLevel != null)
        {
            labelLevel.text = string.Format("{0}", info.level);
        }

        if (labelUnit != null)
        {
            labelUnit.text = UIUtility.GetLocal(info.heroProfession);
        }
		
		if(energyRate != null)
		{
            energyRate.text = string.Format("{0:n1}", info.energyGrowsRate);
		}

        // The skill texts are cleared first, so a hero without an ability shows no text left over
        // from the previous hero.
        if (labelSkillDesc != null) labelSkillDesc.text = string.Empty;
        if (labelSkill != null) labelSkill.text = string.Empty;
        if (labelSkillLevel != null) labelSkillLevel.text = string.Empty;
            
        if (skillInfo != null)
        {
            if (info.ability != null)
            {
                NGUITools.SetActive(skillInfo.gameObject, true);
                if (labelSkillLevel != null)
                {
                    labelSkillLevel.text = UIUtility.GetLocal("LEVEL_WITH_COLON") + info.ability.abilityLevel;
                }
                if (energyGrid != null)
                {
                    // The energy grid has a fixed scale of 5, and Current is the ability's energy
                    // cost, so a cost of 3 fills 3 of 5.
                    energyGrid.Total = 5;
                    
                    energyGrid.Current = info.ability.abilityEnergyCost;
                }
                if (labelSkill != null)
                {
                    labelSkill.text = UIUtility.GetLocal(info.ability.abilityName);
                }
                if (labelSkillDesc != null)
                {
                    labelSkillDesc.text = UIUtility.GetLocal(info.ability.desc);
                }
            }
            else
            {
                NGUITools.SetActive(skillInfo.gameObject, false);
            }
        }
    }
}
