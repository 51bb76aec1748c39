/*
 * Fills a popup describing an opponent hero: the hero widget, localized name, description,
 * profession, role icon, level, energy growth rate and owner name. The ability block appears only
 * for heroes with no owner name that have ability data. OnDisable hands the hero widget null.
 */
using UnityEngine;
using net.velmevel.proto;

public class UIPopOpponentHeroPanel : UIPopBasePanel
{
    public UIBattleOpponentHeroItem heroItem;
    public UILabel labelName;
    public UILabel labelLevel;
    public UILabel labelInfo;
    public UILabel labelUnit;
    public UILabel labelSkill;
    public UILabel labelOwnerName;
    public UILabel energyRate;
    public UILabel labelSkillLevel;
    public UIEnergyGrid energyGrid;
    public Transform skillInfo;
    public Transform iconRole;

    public void SetInfo(UIBattlePveHeroInfo hero)
    {
        // The hero widget is updated before the null check, so a null hero is passed on to it as
        // well.
        if (heroItem != null)
        {
            heroItem.SetInfo(hero);
        }

        if (hero == null)
        {
            Debug.LogError("pop hero opponent UI when give empty hero info.");
            return;
        }

        if (labelName != null)
        {
            labelName.text = UIUtility.GetLocal(hero.name);
        }

        if (labelLevel != null)
        {
            labelLevel.text = string.Format("{0}", hero.level);
        }

        if (labelInfo != null)
        {
            labelInfo.text = UIUtility.GetLocal(hero.description);
        }

        if (labelUnit != null)
        {
            labelUnit.text = UIUtility.GetLocal(hero.heroProfession);
        }

        if (iconRole != null)
        {
            UIUtility.SetImage(iconRole, hero.roleIcon);
        }

        if (energyRate != null)
        {
            // The n1 format gives one decimal with group separators, for example 1234.56 becomes
            // 1,234.6 under an English culture.
            energyRate.text = string.Format("{0:n1}", hero.energyGrowsRate);
        }

        // A non-empty owner name shows the owner label and hides the ability block.
        bool isUserHero = !string.IsNullOrEmpty(hero.ownerName);

        if (labelOwnerName != null)
        {
            labelOwnerName.text = hero.ownerName;
            NGUITools.SetActive(labelOwnerName.gameObject, isUserHero);
        }

        if (skillInfo != null)
        {
            if (hero.ability != null && !isUserHero)
            {
                NGUITools.SetActive(skillInfo.gameObject, true);

                if (labelSkillLevel != null)
                {
                    labelSkillLevel.text = "Lv." + hero.ability.abilityLevel;
                }

                if (energyGrid != null)
                {
                    // The grid's total is fixed at 50, with the ability's energy cost as the
                    // filled part.
                    energyGrid.Total = 50;
                    energyGrid.Current = hero.ability.abilityEnergyCost;
                }

                if (labelSkill != null)
                {
                    labelSkill.text = UIUtility.GetLocal(hero.ability.abilityName);
                }
            }
            else
            {
                NGUITools.SetActive(skillInfo.gameObject, false);
            }
        }
    }

    void OnDisable()
    {
        if (heroItem != null)
        {
            heroItem.SetInfo(null);
        }
    }
}
