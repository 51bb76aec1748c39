using System.Collections.Generic;

/// <summary>
/// What raising an ability to one level costs, in ability points, for each ability slot.
/// </summary>
public class HeroAbilityLevelingDef
{
    public int level;
    private List<int> m_apCosts = new List<int>();

    public void Load(Spreadsheet sheet, string tab, int row)
    {
        level = sheet.GetInt(tab, "level", row, 0);
        for (int slot = 0; slot < HeroDef.HERO_ABILITY_SLOT_NUMBER; slot++)
        {
            m_apCosts.Add(sheet.GetInt(tab, "ap_cost" + slot, row, 0));
        }
    }

    /// <summary>An unknown slot costs nothing.</summary>
    public int GetApCost(int slot)
    {
        if (slot < 0 || slot >= m_apCosts.Count)
        {
            return 0;
        }
        return m_apCosts[slot];
    }
}
