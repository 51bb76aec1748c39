using UnityEngine;

/// <summary>
/// The names GameCore's start and its quit prompt use: the asset bundles it preloads (files
/// "&lt;name&gt;.ab" in the streaming assets, listed in Resources/buildin_manifest) and the screens the
/// Escape key is judged on.
/// </summary>
public partial class GameCore
{
    // asset bundles
    public const string LocalizationName = "localization";
    public const string PrefabName = "prefab";
    public const string RegionName = "region";
    public const string TextureName = "texture";

    // screens (GameUI.CurrentScreen)
    public const string kUsrScreen = "PlayerCenter";
    public const string kCampaignScreen = "BattlePveSetup";
    public const string kHomeScreen = GFUI.MAIN_SCREEN;

    /// <summary>
    /// The kinds of campaign whose chapters CampaignMgr.CanDoChapter is asked about.
    /// </summary>
    public enum ECampaignType
    {
        CHARACTER_CHALLENGE,
    }

    /// <summary>
    /// A debug build; it shows no version watermark.
    /// </summary>
    public bool IsDebugMode
    {
        get { return Debug.isDebugBuild; }
    }
}
