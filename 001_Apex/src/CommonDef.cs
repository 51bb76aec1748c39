/// <summary>
/// 通用定义
/// </summary>
public class CommonDef
{
    /// <summary>
    /// Extensions keep their leading dot, so they append directly to a bare name.
    /// </summary>
    public const string ASSET_EXTENTION = ".asset";
    public const string ASSET_BUNDLE_EXTENTION = ".ab";
    /// <summary>
    /// Holds the same text as AB_ASSET_MANIFEST, but the two are separate constants, so changing
    /// one leaves the other as it is.
    /// </summary>
    public const string ASSET_MANIFEST_BASE = "manifest";

    // 通用
    public const string AB_ASSET_MANIFEST = "manifest";
    // 基础数据表
    public const string AB_CHAOS = "chaos";
    // 装备
    public const string AB_EQUIPMENTS = "equipments";
    // 特效
    public const string AB_FXS = "fxs";
    // 字体
    public const string AB_FONTS = "fonts";
    // 声音
    public const string AB_SOUNDS = "sounds";
    // 界面素材
    public const string AB_DESIGN = "design";
    // 战斗素材
    public const string AB_COMBAT = "combat";
    // 图标
    public const string AB_ICONS = "icons";
    // 渲染
    public const string AB_SHADERS = "shaders";
    // 本地化
    public const string AB_LOCALS = "locals";
    // 角色通用
    public const string AB_CHAR_SHARED = "char_shared";
    // 角色
    public const string AB_PREFIX_CHARACTER = "char_";

    // =================================================================================================================
    // ************* 打包平台定义 *************
    public const string PLATFORM_ANDROID = "android";
    /// <summary>
    /// PLATFORM_DIR below is a compile-time const set to the android value, so choosing another
    /// target means editing that line and rebuilding.
    /// </summary>
    public const string PLATFORM_IOS = "ios";
    public const string PLATFORM_WIN = "win";
    public const string PLATFORM_WEB = "web";

    /// <summary>
    /// 目标目录
    /// </summary>
    public const string PLATFORM_DIR = PLATFORM_ANDROID;

    // ************* 打包平台定义 END *************
    // =================================================================================================================

    /// <summary>
    /// 角色的预设名
    /// </summary>
    public static string[] CHARACTER_PREFAB_PREFIXES = { "model_", "statue_", };

    public const string ASSET_MANIFEST_CRC = "manifest_crc.txt";

    /// <summary>
    /// These spell the android prefix literally instead of building it from PLATFORM_DIR, so they
    /// stay the same if PLATFORM_DIR changes; each file name is its name plus ".txt".
    /// </summary>
    public const string ASSET_MANIFEST_NAME = "android_manifest";
    public const string ASSET_MANIFEST_FILE = "android_manifest.txt";

    /// <summary>
    /// Same pattern without a platform prefix: the file name is the name plus ".txt".
    /// </summary>
    public const string BUILDIN_ASSET_MANIFEST_NAME = "buildin_manifest";
    public const string BUILDIN_ASSET_MANIFEST_FILE = "buildin_manifest.txt";

    /// <summary>
    /// A lookup key string, not a format value.
    /// </summary>
    public const string CFG_KEY_ASSET_FORMAT = "AssetFormat";
}
