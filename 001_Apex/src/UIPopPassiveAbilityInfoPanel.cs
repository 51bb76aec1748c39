/*
 * Fills a passive-ability popup with the localized hero name, description, ability name and
 * ability icon; the hero name is hidden for energy-cost abilities.
 */
using UnityEngine;
using net.velmevel.proto;

public class UIPopPassiveAbilityInfoPanel : MonoBehaviour
{
    public UILabel heroName;
    public UILabel skillName;
    public UILabel description;
    public Transform icon;

    public void SetContent(UIArmyAbilityInfo info)
    {
        if (info == null)
        {
            return;
        }

        if (heroName != null)
        {
            UIUtility.SetLocal(heroName, info.name);
            NGUITools.SetActive(heroName.gameObject, !info.isEnergyCost);
        }

        if (description != null)
        {
            UIUtility.SetLocal(description, info.detail);
        }

        // The ability name and icon keep their previous content when the info has no ability.
        if (info.ability != null)
        {
            if (skillName != null)
            {
                UIUtility.SetLocal(skillName, info.ability.abilityName);
            }

            if (icon != null)
            {
                UIUtility.SetImage(icon, info.ability.abilityIcon);
            }
        }
    }
}
