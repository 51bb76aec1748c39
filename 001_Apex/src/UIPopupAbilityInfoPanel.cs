/*
 * Fills an ability popup. For energy-cost abilities it shows one pip per energy point in a grid;
 * otherwise it hides the grid and shows the hero name instead.
 */
using UnityEngine;
using net.velmevel.proto;

public class UIPopupAbilityInfoPanel : MonoBehaviour
{
    public UIGrid grid;
    public UILabel heroName;
    public UILabel skillName;
    public Transform[] energys;
    public UILabel description;
    public Transform icon;

    public void SetContent(UIArmyAbilityInfo info)
    {
        if (info == null)
        {
            return;
        }

        if (grid != null)
        {
            NGUITools.SetActive(grid.gameObject, info.isEnergyCost);

            if (info.isEnergyCost)
            {
                // Turns on the first count pips and hides the rest: with 5 pips and a cost of 3,
                // pips 0 to 2 show and 3 and 4 hide, while a cost above 5 shows all five.
                int count = Mathf.Min(energys.Length, info.ability.abilityEnergyCost);
                foreach (Transform energy in energys)
                {
                    NGUITools.SetActive(energy.gameObject, count > 0);
                    count--;
                }
            }

            // Lays the grid out again for the pips that are now active.
            grid.Reposition();
        }

        if (heroName != null)
        {
            UIUtility.SetLocal(heroName, info.name);
            NGUITools.SetActive(heroName.gameObject, !info.isEnergyCost);
        }

        if (skillName != null)
        {
            UIUtility.SetLocal(skillName, info.ability.abilityName);
        }

        if (description != null)
        {
            UIUtility.SetLocal(description, info.detail);
        }

        if (icon != null)
        {
            UIUtility.SetImage(icon, info.ability.abilityIcon);
        }
    }
}
