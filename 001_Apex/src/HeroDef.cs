/*
 * Load fills one definition from a row, reading each cell by column name and falling back to an
 * empty string or 0 when the cell is missing. The three model names are reached only through
 * GetModel. The star overload turns a star rating into a Model index, and the Model overload falls
 * back to the first model when the chosen cell is empty.
 */
using net.velmevel.proto;

/// <summary>
/// Static definition of a hero, one row of the hero sheet. A missing cell reads as empty (or 0);
/// the three models are the hero's looks as its star rating grows.
/// </summary>
public class HeroDef
{
    /// <summary>
    /// Fixes the size of the ability array. HeroAbilityLevelingDef and HeroMgr.GetSummonedHeroInfo
    /// also loop over this many slots.
    /// </summary>
    public const int HERO_ABILITY_SLOT_NUMBER = 4;

    public enum Model
    {
        MODEL1,
        MODEL2,
        MODEL3,
    }

    public string id = string.Empty;
    public UnitType type;
    public string portrait = string.Empty;
    public string torsoModel = string.Empty;
    public string bustModel = string.Empty;
    public string heroStatID = string.Empty;
    public string heroColorPromotionID = string.Empty;
    public int defaultStarRating;
    /// <summary>
    /// Index i holds column "ability(i+1)", so slot 0 is read from "ability1".
    /// </summary>
    public string[] ability = new string[HERO_ABILITY_SLOT_NUMBER];
    public string DisplayName = string.Empty;
    public string Description = string.Empty;
    public string Preamble = string.Empty;
    public string Story = string.Empty;
    public string Profession = string.Empty;
    public string RoleIcon = string.Empty;
    public string FootstepSound = string.Empty;
    public string VictorySound = string.Empty;
    public string DeathSound = string.Empty;

    /// <summary>
    /// Index i holds column "model(i+1)"; the Model values 0 to 2 index it directly.
    /// </summary>
    private string[] m_models = new string[3];

    public void Load(Spreadsheet sheet, string tab, int row)
    {
        id = sheet.GetValue(tab, "id", row, string.Empty);
        type = sheet.GetEnum<UnitType>(tab, "type", row, UnitType.UNIT_NONE);
        portrait = sheet.GetValue(tab, "portrait", row, string.Empty);
        torsoModel = sheet.GetValue(tab, "torso_model", row, string.Empty);
        bustModel = sheet.GetValue(tab, "bust_model", row, string.Empty);
        heroStatID = sheet.GetValue(tab, "stat_id", row, string.Empty);
        heroColorPromotionID = sheet.GetValue(tab, "color_promotion_id", row, string.Empty);
        // Unlike the other numbers, a missing default_star reads as 1, not 0.
        defaultStarRating = sheet.GetInt(tab, "default_star", row, 1);
        for (int i = 0; i < HERO_ABILITY_SLOT_NUMBER; i++)
        {
            ability[i] = sheet.GetValue(tab, "ability" + (i + 1), row, string.Empty);
        }
        for (int i = 0; i < m_models.Length; i++)
        {
            m_models[i] = sheet.GetValue(tab, "model" + (i + 1), row, string.Empty);
        }
        DisplayName = sheet.GetValue(tab, "name", row, string.Empty);
        Description = sheet.GetValue(tab, "description", row, string.Empty);
        Preamble = sheet.GetValue(tab, "preamble", row, string.Empty);
        Story = sheet.GetValue(tab, "story", row, string.Empty);
        Profession = sheet.GetValue(tab, "profession", row, string.Empty);
        RoleIcon = sheet.GetValue(tab, "role_icon", row, string.Empty);
        FootstepSound = sheet.GetValue(tab, "footstep_sound", row, string.Empty);
        VictorySound = sheet.GetValue(tab, "victory_sound", row, string.Empty);
        DeathSound = sheet.GetValue(tab, "death_sound", row, string.Empty);
    }

    public string GetModel(Model model)
    {
        string name = m_models[(int)model];
        // A look that is not drawn yet falls back to the first one.
        return string.IsNullOrEmpty(name) ? m_models[0] : name;
    }

    /// <summary>Stars 1-2 show the first model, 3-4 the second, 5 and up the third.</summary>
    public string GetModel(long star)
    {
        // Integer division truncates toward zero: star 1 or 2 gives 0, 3 gives 1, 5 gives 2, and 7
        // gives 3, which is clamped to 2. Star 0 gives (-1)/2 = 0, and star -2 gives -1, which is
        // clamped to 0.
        long index = (star - 1) / 2;
        if (index < 0)
        {
            index = 0;
        }
        if (index > (long)Model.MODEL3)
        {
            index = (long)Model.MODEL3;
        }
        return GetModel((Model)index);
    }
}
