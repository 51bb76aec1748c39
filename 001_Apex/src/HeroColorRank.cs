using System.Collections.Generic;
using net.velmevel.proto;

/// <summary>
/// One colour rank of a hero's promotion line: the equipment item each of its slots (1 to 4)
/// asks for before the hero can be promoted to the next rank.
/// </summary>
public class HeroColorRank
{
    public const int SLOT_COUNT = 4;

    public string promotionId = string.Empty;
    public int colorRank;
    /// <summary>What the rank adds to the hero's stats (the stats marked for colour definitions).</summary>
    public HeroStatsState stats = new HeroStatsState();
    private Dictionary<int, HeroIngredient> m_slots = new Dictionary<int, HeroIngredient>();

    public void Load(Spreadsheet sheet, string tab, int row)
    {
        promotionId = sheet.GetValue(tab, "promotion_id", row, string.Empty);
        colorRank = sheet.GetInt(tab, "color_rank", row, 0);
        for (int slot = 1; slot <= SLOT_COUNT; slot++)
        {
            string item = sheet.GetValue(tab, "slot" + slot, row, string.Empty);
            if (!string.IsNullOrEmpty(item))
            {
                HeroIngredient ingredient = new HeroIngredient();
                ingredient.slot = slot;
                ingredient.item = item;
                m_slots[slot] = ingredient;
            }
        }
        foreach (HeroStatsEnum flag in HeroStatsEnum.inColorDef)
        {
            if (flag.ValueType() == "INT")
            {
                stats.Set(flag, sheet.GetInt(tab, flag.Key(), row, 0));
            }
            else if (flag.ValueType() == "FLOAT")
            {
                stats.Set(flag, sheet.GetFloat(tab, flag.Key(), row, 0f));
            }
        }
    }

    public bool IsSlotExist(int slot)
    {
        return m_slots.ContainsKey(slot);
    }

    /// <summary>A slot the rank does not use reads as an ingredient with an empty item.</summary>
    public HeroIngredient Slots(int slot)
    {
        HeroIngredient ingredient;
        if (m_slots.TryGetValue(slot, out ingredient))
        {
            return ingredient;
        }
        ingredient = new HeroIngredient();
        ingredient.slot = slot;
        ingredient.item = string.Empty;
        return ingredient;
    }
}
