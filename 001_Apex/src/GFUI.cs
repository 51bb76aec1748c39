/*
 * Screen and dialog names that ManorMgr switches to or counts as indoor views for the city
 * ambience. The city screen is "Manor" and the hero screen is "Hero" (the names ClientContext and
 * ContextUI open). The other names are not found in the code, so each is the constant's own name.
 */
public class GFUI
{
    // screens
    public const string MAIN_SCREEN = "Manor";
    /// <summary>
    /// This value differs from its constant's name, so searching the text for "HERO_SCREEN" will
    /// not find where the hero screen is opened by its string.
    /// </summary>
    public const string HERO_SCREEN = "Hero";
    /// <summary>
    /// From here on each value repeats its constant's name letter for letter. Because these are
    /// const strings, C# copies the value into every caller when the caller is compiled, so a
    /// changed value reaches only callers that are built again.
    /// </summary>
    public const string BUILDING_LIST_SCREEN = "BUILDING_LIST_SCREEN";
    public const string DRAGON_FORGE_UPGRADE_SCREEN = "DRAGON_FORGE_UPGRADE_SCREEN";
    public const string TAVERN_BOOZE_SCREEN = "TAVERN_BOOZE_SCREEN";
    public const string KNIGHTS_LIST_SCREEN = "KNIGHTS_LIST_SCREEN";
    public const string KNIGHTS_TRAINING_SCREEN = "KNIGHTS_TRAINING_SCREEN";
    public const string KNIGHTS_EXTENSION_SCREEN = "KNIGHTS_EXTENSION_SCREEN";
    public const string BUILDING_GREENHOUSE_SCREEN = "BUILDING_GREENHOUSE_SCREEN";
    public const string HERO_RETRACTOR_SCAN_SCREEN = "HERO_RETRACTOR_SCAN_SCREEN";
    public const string HERO_RETRACTOR_SCREEN = "HERO_RETRACTOR_SCREEN";
    public const string KNIGHTS_RETRACTOR_SCREEN = "KNIGHTS_RETRACTOR_SCREEN";

    // dialogs
    public const string DIALOG_HERO_ATTRIBUTE_DETAIL = "DIALOG_HERO_ATTRIBUTE_DETAIL";
    /// <summary>
    /// The dialog names follow the same pattern as the screens: each value is exactly its
    /// constant's name, so the two must be changed together to stay matched.
    /// </summary>
    public const string DIALOG_TAVERN_BROADCAST_LOCK = "DIALOG_TAVERN_BROADCAST_LOCK";
    public const string DIALOG_HERO_SKILL = "DIALOG_HERO_SKILL";
    /// <summary>
    /// From here to the dragon entries, six armor slots (helmet, cloth, shoe, jewelry, armor,
    /// dragon) each get one pair of names, an HT one and an UPG one, always in that order.
    /// </summary>
    public const string DIALOG_HERO_ARMOR_HT_HELMET = "DIALOG_HERO_ARMOR_HT_HELMET";
    public const string DIALOG_HERO_ARMOR_UPG_HELMET = "DIALOG_HERO_ARMOR_UPG_HELMET";
    public const string DIALOG_HERO_ARMOR_HT_CLOTH = "DIALOG_HERO_ARMOR_HT_CLOTH";
    public const string DIALOG_HERO_ARMOR_UPG_CLOTH = "DIALOG_HERO_ARMOR_UPG_CLOTH";
    public const string DIALOG_HERO_ARMOR_HT_SHOE = "DIALOG_HERO_ARMOR_HT_SHOE";
    public const string DIALOG_HERO_ARMOR_UPG_SHOE = "DIALOG_HERO_ARMOR_UPG_SHOE";
    public const string DIALOG_HERO_ARMOR_HT_JEWELRY = "DIALOG_HERO_ARMOR_HT_JEWELRY";
    public const string DIALOG_HERO_ARMOR_UPG_JEWELRY = "DIALOG_HERO_ARMOR_UPG_JEWELRY";
    public const string DIALOG_HERO_ARMOR_HT_ARMOR = "DIALOG_HERO_ARMOR_HT_ARMOR";
    public const string DIALOG_HERO_ARMOR_UPG_ARMOR = "DIALOG_HERO_ARMOR_UPG_ARMOR";
    public const string DIALOG_HERO_ARMOR_HT_DRAGON = "DIALOG_HERO_ARMOR_HT_DRAGON";
    public const string DIALOG_HERO_ARMOR_UPG_DRAGON = "DIALOG_HERO_ARMOR_UPG_DRAGON";
    /// <summary>
    /// The knight dialogs come in pairs: a batch delete and its confirm, then a confirm and a
    /// success for both produce and upgrade.
    /// </summary>
    public const string DIALOG_KNIGHT_DELETE_BATCH = "DIALOG_KNIGHT_DELETE_BATCH";
    public const string DIALOG_KNIGHT_DELETE_CONFIRM = "DIALOG_KNIGHT_DELETE_CONFIRM";
    public const string DIALOG_KNIGHT_INFO_DETAIL = "DIALOG_KNIGHT_INFO_DETAIL";
    public const string DIALOG_KNIGHT_PRODUCE_CONFIRM = "DIALOG_KNIGHT_PRODUCE_CONFIRM";
    public const string DIALOG_KNIGHT_PRODUCE_SUCCESS = "DIALOG_KNIGHT_PRODUCE_SUCCESS";
    public const string DIALOG_KNIGHT_UPGRADE_CONFIRM = "DIALOG_KNIGHT_UPGRADE_CONFIRM";
    public const string DIALOG_KNIGHT_UPGRADE_SUCCESS = "DIALOG_KNIGHT_UPGRADE_SUCCESS";
    /// <summary>
    /// The remaining names form no pattern; each one stands alone.
    /// </summary>
    public const string DIALOG_DCONFIRM_BATCH_RETRACT = "DIALOG_DCONFIRM_BATCH_RETRACT";
    public const string DIALOG_SLIDE_SHOW = "DIALOG_SLIDE_SHOW";
    public const string DIALOG_BULK_EXCHANGE = "DIALOG_BULK_EXCHANGE";
    public const string DIALOG_BEGIN_CIRCLE_INPUT = "DIALOG_BEGIN_CIRCLE_INPUT";
    public const string DIALOG_BATCH_RESULT = "DIALOG_BATCH_RESULT";
}
