/*
 * Static helpers that turn game values such as unit types, ranks, currencies and resource types
 * into atlas sprite names, texture paths, colours and localized strings, and apply them to NGUI
 * sprites, textures and labels. Textures come through a lazily created ObjectCache whose eviction
 * callback asks LevelMgr to unload unused assets. InitScreen, or UpdateScreen after a resolution
 * change, stores the UI-unit screen size and the UI-to-pixel scale that CalculateScreenPixelSize
 * reads. The rest formats numbers for display and handles positions, bounds, shaders and tweens of
 * widgets.
 */
using UnityEngine;
using net.velmevel.proto;

public static class UIUtility
{
    public const string ICON_UNKNOWN = "missing_texture";
    public const string ABILITY_ICON_DEFAULT = "icon_ability_unknown";

    /// <summary>
    /// Created on the first GetUITexture call and holds loaded textures keyed by path.
    /// </summary>
    private static ObjectCache s_textureCache;
    /// <summary>
    /// UI-unit screen size and UI-units-per-pixel scale, all set by InitScreen; the scale stays 1
    /// until then.
    /// </summary>
    private static int s_screenWidth;
    private static int s_screenHeight;
    private static int s_realScreenWidth;
    private static int s_realScreenHeight;
    private static float s_screenPixelScale = 1f;

    public static string GetUnitTypeIcon(UnitType type, int quality = 0)
    {
        // Example: INFANTRY with quality 3 gives icon_player_infantry_03, because d2 pads the
        // quality to two digits.
        return string.Format("icon_{0}_{1}_{2:d2}", "player", type.ToString().ToLower(), quality);
    }

    public static string GetHeroFrameStr(int quality = 0)
    {
        // Quality 0 is looked up as rank 1, and an unknown rank yields an empty string.
        if (quality == 0)
        {
            quality = 1;
        }
        HeroColorInfo colorInfo = HeroMgr.GetHeroColorInfo(quality);
        if (colorInfo == null)
        {
            return string.Empty;
        }
        return GetLocal(colorInfo.localTagRankName, false);
    }

    public static string GetHeroFrameLevelStr(int quality = 0)
    {
        if (quality == 0)
        {
            quality = 1;
        }
        HeroColorInfo colorInfo = HeroMgr.GetHeroColorInfo(quality);
        if (colorInfo == null)
        {
            return string.Empty;
        }
        return GetLocal(colorInfo.localTagRankLevel, false);
    }

    public static string GetHeroFrameIcon(int quality = 0)
    {
        if (quality == 0)
        {
            quality = 1;
        }
        HeroColorInfo colorInfo = HeroMgr.GetHeroColorInfo(quality);
        if (colorInfo == null)
        {
            return string.Empty;
        }
        return colorInfo.FrameAsset;
    }

    public static string GetItemFrameIcon(int colorRank = 0)
    {
        return "frame_item_0";
    }

    public static string GetItemFragmentIcon(int colorRank = 0)
    {
        return "fragment_item_0";
    }

    public static Color GetItemFragmentColor(int colorRank)
    {
        ItemMgr.ItemFrameRank frameRank = ItemMgr.GetItemFrameInfo(colorRank);
        if (frameRank != null)
        {
            return frameRank.color;
        }
        return Color.gray;
    }

    public static string GetItemFragmentColorStr(int colorRank)
    {
        ItemMgr.ItemFrameRank frameRank = ItemMgr.GetItemFrameInfo(colorRank);
        if (frameRank != null)
        {
            // Wraps the rank's colour string in brackets as an NGUI colour tag; unknown ranks fall
            // back to [FFFFFF].
            return string.Format("[{0}]", frameRank.colorStr);
        }
        return "[FFFFFF]";
    }

    public static string GetCountryIcon(string country)
    {
        return string.Format("icon_flag_{0}", country.ToLower());
    }

    public static string GetAllianceIcon(int iconIndex)
    {
        return AllianceMgr.Instance.GetLogoStr(iconIndex);
    }

    public static string GetAllianceTypeStr(AllianceType type)
    {
        // The key is built from the upper-cased enum name, so a type named X looks up
        // ALLIANCE/X_STR; missing terms come back as <key>.
        return GetLocal(string.Format("ALLIANCE/{0}_STR", type.ToString().ToUpper()), false);
    }

    public static string GetCountryStr(string country)
    {
        return GetLocal(string.Format("ALLIANCE/{0}_NAME", country.ToUpper()), false);
    }

    public static string GetCurrencyIcon(CurrencyType type)
    {
        return GetLocal("STORE/" + type.ToString().ToUpper() + "_ICON", false);
    }

    public static Color GetRuneColor(int color)
    {
        // Colour ranks 1 to 5 map to white, green, sky blue, magenta and yellow; any other value
        // is white.
        switch (color)
        {
            case 1:
                return Color.white;
            case 2:
                return Color.green;
            case 3:
                return new Color(0f, 0.8f, 1f);
            case 4:
                return new Color(1f, 0f, 1f);
            case 5:
                return Color.yellow;
            default:
                return Color.white;
        }
    }

    public static string GetUnitTypeLocKey(UnitType type)
    {
        switch (type)
        {
            case UnitType.INFANTRY:
                return "INFANTRY";
            case UnitType.CAVALRY:
                return "CAVALRY";
            case UnitType.ARCHER:
                // ARCHER uses the RANGED key, and unlisted types return null, so callers must
                // handle null.
                return "RANGED";
            default:
                return null;
        }
    }

    public static string GetMailIcon(int iconIndex)
    {
        // Example: 7 gives icon_rune_07.
        return string.Format("icon_rune_{0:d2}", iconIndex);
    }

    public static string GetResourceTypeIcon(ResourceType type)
    {
        // ResNone has no icon, so it returns empty rather than icon_resnone.
        if (type == ResourceType.ResNone)
        {
            return string.Empty;
        }
        return string.Format("icon_{0}", type.ToString().ToLower());
    }

    public static string GetRankTierIcon(int tierLevel)
    {
        return string.Format("icon_league_{0:d2}", tierLevel);
    }

    public static string GetEXPIcon()
    {
        return "icon_exp";
    }

    public static string GetGemIcon()
    {
        return "icon_resgemcurrency";
    }

    public static bool SetSprite(UISprite sprite, string spriteName, string defaultSprite = null)
    {
        if (sprite == null || sprite.atlas == null)
        {
            return false;
        }
        // A missing name leaves the sprite unchanged unless a non-empty default is given. The
        // default is assigned without checking the atlas, and the call still returns false.
        if (sprite.atlas.GetSprite(spriteName) == null)
        {
            if (!string.IsNullOrEmpty(defaultSprite))
            {
                sprite.spriteName = defaultSprite;
            }
            Debug.Log("UIUtility.SetSprite() spriteName:" + spriteName + " not exist!");
            return false;
        }
        sprite.spriteName = spriteName;
        return true;
    }

    public static string FormatValueString(int value, UIValueType type)
    {
        if (type == UIValueType.Percentage)
        {
            return string.Format("{0}%", value);
        }
        return string.Format("{0}", value);
    }

    public static string FormatValueString(float value, UIValueType type)
    {
        if (type == UIValueType.Percentage)
        {
            // Always shows one decimal in the current culture: 12.345 as a percentage gives 12.3%.
            return string.Format("{0}%", value.ToString("0.0"));
        }
        return string.Format("{0}", value.ToString("0.0"));
    }

    public static Texture2D GetUITexture(string path)
    {
        if (s_textureCache == null)
        {
            // Cache capacity comes from a per-memory-class config key and defaults to 64. Misses
            // load through LoadUITexture, and evictions call UnloadUITexture.
            s_textureCache = new ObjectCache("UITexture",
                GameCore.Configuration.GetInt("TextureCacheSize_" + DeviceProbe.GetSystemMemoryClass(), 64),
                GameCore.Configuration.GetInt("TextureCacheReportInterval", 100),
                UnloadUITexture);
        }
        return s_textureCache.Get(path, LoadUITexture) as Texture2D;
    }

    private static Object LoadUITexture(string path)
    {
        return ResourceMgr.Load("icons", path, typeof(Texture2D), true);
    }

    private static void UnloadUITexture(string path, Object obj)
    {
        // Only flags that unused assets need unloading; the object itself is not destroyed here.
        LevelMgr.SetNeedUnloadUnusedAssets();
    }

    public static bool SetTexture(this UITexture texture, string path, string defaultPath = null)
    {
        if (texture == null)
        {
            return false;
        }
        Texture2D tex = GetUITexture(path);
        // On a miss the default texture is shown if it loads, but the result is still false so
        // callers know the requested image was absent. If neither loads, the texture keeps its old
        // image.
        if (tex == null)
        {
            tex = GetUITexture(defaultPath);
            if (tex != null)
            {
                texture.mainTexture = tex;
            }
            return false;
        }
        texture.mainTexture = tex;
        return true;
    }

    public static void AutoSetImage(string name, UISprite sprite, UITexture texture, bool disableAnother)
    {
        bool spriteSet = false;
        bool textureSet = false;
        // The sprite is tried first with an empty default, so a miss leaves it unchanged; the
        // texture is only tried if the sprite failed.
        if (sprite != null && SetSprite(sprite, name, string.Empty))
        {
            NGUITools.SetActive(sprite.gameObject, true);
            spriteSet = true;
        }
        if (spriteSet)
        {
            if (disableAnother && texture != null)
            {
                NGUITools.SetActive(texture.gameObject, false);
            }
            return;
        }
        if (texture != null && SetTexture(texture, name, string.Empty))
        {
            NGUITools.SetActive(texture.gameObject, true);
            textureSet = true;
        }
        if (textureSet)
        {
            if (disableAnother && sprite != null)
            {
                NGUITools.SetActive(sprite.gameObject, false);
            }
            return;
        }
        // Neither image was found, so both widgets are hidden when disableAnother is set.
        if (!textureSet && !spriteSet && disableAnother)
        {
            if (sprite != null)
            {
                NGUITools.SetActive(sprite.gameObject, false);
            }
            if (texture != null)
            {
                NGUITools.SetActive(texture.gameObject, false);
            }
        }
    }

    public static bool SetImage(Transform trans, string name, string defaultName = null)
    {
        if (trans == null)
        {
            Debug.LogWarning("Failted to SetImage: transform is null when try to set \"" + name + "\"!");
            return false;
        }
        // A UISprite on the transform takes priority over a UITexture.
        UISprite sprite = trans.GetComponent<UISprite>();
        if (sprite != null)
        {
            return SetSprite(sprite, name, defaultName);
        }
        UITexture texture = trans.GetComponent<UITexture>();
        if (texture != null)
        {
            return SetTexture(texture, name, defaultName);
        }
        Debug.LogWarning("Failted to SetImage: no UISprite nor UITexture found on \"" + trans.name + "\" when try to set \"" + name + "\"!");
        return false;
    }

    public static bool UpdateScreen(GameObject uiObject)
    {
        // Recomputes only when the real resolution changed, and returns true when it did.
        if (s_realScreenWidth == Screen.width && s_realScreenHeight == Screen.height)
        {
            return false;
        }
        InitScreen(uiObject);
        return true;
    }

    public static void InitScreen(GameObject uiObject)
    {
        s_realScreenWidth = Screen.width;
        s_realScreenHeight = Screen.height;
        UIRoot root = NGUITools.FindInParents<UIRoot>(uiObject);
        s_screenHeight = root.activeHeight;
        // The virtual width keeps the real aspect ratio at the UIRoot's active height. For
        // example, 720 high on a 1920x1080 screen gives width 1280 and scale 1280/1920 ≈ 0.667 UI
        // units per pixel. Integer maths truncates the width.
        s_screenWidth = s_screenHeight * s_realScreenWidth / s_realScreenHeight;
        s_screenPixelScale = (float)s_screenWidth / (float)s_realScreenWidth;
    }

    public static int ScreenHeight
    {
        get { return s_screenHeight; }
    }

    public static int ScreenWidth
    {
        get { return s_screenWidth; }
    }

    public static float ScreenPixelScale
    {
        get { return s_screenPixelScale; }
    }

    public static Vector2 CalculateScreenPixelSize(Transform widgetTrans, bool considerInactive = true, bool considerChildren = true)
    {
        UIRoot root = NGUITools.FindInParents<UIRoot>(widgetTrans);
        if (root == null)
        {
            return Vector2.zero;
        }
        Bounds bounds = NGUIMath.CalculateRelativeWidgetBounds(root.transform, widgetTrans.transform, considerInactive, considerChildren);
        Vector3 size = bounds.size;
        // Dividing UI-unit bounds by the scale gives real pixels: 640 units at scale 0.667 are 960
        // pixels.
        return new Vector2(size.x / s_screenPixelScale, size.y / s_screenPixelScale);
    }

    /// <summary>
    /// Always returns null, and a transform without a UILabel is skipped silently.
    /// </summary>
    public static I2.Loc.Localize SetLocal(Transform trans, string key)
    {
        if (trans == null)
        {
            Debug.LogWarning("Failted to SetLocal: transform is null when try to set \"" + key + "\"!");
            return null;
        }
        UILabel label = trans.GetComponent<UILabel>();
        if (label == null)
        {
            return null;
        }
        label.text = GetLocal(key, false);
        return null;
    }

    public static I2.Loc.Localize SetLocal(this UILabel label, string key)
    {
        if (label == null)
        {
            Debug.LogWarning("Failted to SetLocal: label is null when try to set \"" + key + "\"!");
            return null;
        }
        label.text = GetLocal(key, false);
        return null;
    }

    public static string GetLocal(string key, bool fixForRTL = false)
    {
        string translation;
        // A missing or empty translation yields the key in angle brackets, so unlocalized terms
        // stay visible on screen.
        if (I2.Loc.LocalizationManager.TryGetTermTranslation(key, out translation, fixForRTL) && !string.IsNullOrEmpty(translation))
        {
            return translation;
        }
        return "<" + key + ">";
    }

    public static Vector3 GetLocaltionPosition(Transform root, Transform child)
    {
        Vector3 position = child.localPosition;
        // Adds raw local positions up to but not including root, so parent rotation and scale are
        // ignored. If root is not an ancestor, the sum runs to the top of the hierarchy.
        while (child.parent != null && child.parent != root)
        {
            child = child.parent;
            position.x += child.localPosition.x;
            position.y += child.localPosition.y;
            position.z += child.localPosition.z;
        }
        return position;
    }

    public static Bounds GetBounds(Transform trans, float scale = 1)
    {
        Bounds result = new Bounds();
        Bounds widgetBounds = NGUIMath.CalculateRelativeWidgetBounds(trans);
        result.size = widgetBounds.size * scale;
        UICamera uiCamera = UICamera.FindCameraForLayer(trans.gameObject.layer);
        if (uiCamera != null)
        {
            // The centre is the widget's position in the UI camera's local space plus its bounds
            // offset; with no camera for the layer it stays at zero. Only the size is scaled.
            result.center = uiCamera.transform.InverseTransformPoint(trans.position) + widgetBounds.center;
        }
        return result;
    }

    public static Vector3 WorldPointToUI(Vector3 pos)
    {
        Vector3 screenPos = Camera.main.WorldToScreenPoint(pos);
        // The result is the offset from screen centre in UIRoot units. With activeHeight 720 on a
        // 1080-pixel screen the ratio is 0.667, so a point 300 pixels right of centre gives x 200.
        Vector3 screenCenter = new Vector3(Screen.width / 2, Screen.height / 2, 0f);
        Vector3 offset = screenPos - screenCenter;
        UIRoot root = Object.FindObjectOfType<UIRoot>();
        float ratio = (float)root.activeHeight / (float)Screen.height;
        return offset * ratio;
    }

    public static void SetIconGray(UITexture icon, int gray)
    {
        if (icon == null)
        {
            return;
        }
        // 0 restores the normal shader, 1 desaturates and 2 grays; other values leave the shader
        // as it is.
        switch (gray)
        {
            case 0:
                icon.shader = Shader.Find("Unlit/Transparent Colored");
                break;
            case 1:
                icon.shader = Shader.Find("Velmevel/Unlit/Transparent Colored (Desaturated)");
                break;
            case 2:
                icon.shader = Shader.Find("Velmevel/Unlit/Transparent Colored (Gray)");
                break;
        }
    }

    public static void PlayTweener(GameObject obj, bool enable)
    {
        UITweener[] tweeners = obj.GetComponents<UITweener>();
        if (tweeners.Length == 0)
        {
            return;
        }
        // The first tweener's enabled flag stands for all of them; if it already matches, nothing
        // changes.
        if (tweeners[0].enabled == enable)
        {
            return;
        }
        foreach (UITweener tweener in tweeners)
        {
            if (enable)
            {
                tweener.ResetToBeginning();
                tweener.PlayForward();
            }
            else
            {
                // Playing forward and then resetting samples the start values, so the widget snaps
                // back before the tweener is disabled.
                tweener.PlayForward();
                tweener.ResetToBeginning();
                tweener.enabled = enable;
            }
        }
    }

    public static GameObject AddChild(GameObject root, GameObject prefab)
    {
        if (root == null || prefab == null)
        {
            return null;
        }
        int layer = root.layer;
        GameObject child = NGUITools.AddChild(root, prefab);
        // The child is moved to the parent's layer when the prefab's layer differs, so both sit on
        // the same layer.
        if (prefab.layer != layer)
        {
            NGUITools.SetLayer(child, layer);
        }
        return child;
    }

    public static string NumFormat(int value)
    {
        string text = value.ToString("N");
        // N adds group separators and two decimals, and removing the last three characters drops
        // the decimals: 1234567 gives 1,234,567.00, then 1,234,567.
        return text.Remove(text.Length - 3);
    }

    public static string StatsFormat(float value)
    {
        try
        {
            // The sign is dropped, so negative values print without a minus.
            float absValue = Mathf.Abs(value);
            int intPart = Mathf.FloorToInt(absValue);
            int digits = intPart.ToString().Length;
            string number = string.Empty;
            string suffix = string.Empty;
            // Seven or more integer digits use M and four to six use K, both from the floored
            // value with two decimals: 1234567 gives 1.23M.
            if (digits > 6)
            {
                float millions = intPart / 1000000f;
                number = millions.ToString("f2");
                suffix = "M";
            }
            else if (digits > 3)
            {
                float thousands = intPart / 1000f;
                number = thousands.ToString("f2");
                suffix = "K";
            }
            else
            {
                // Three-digit values print the floored integer, so 123.7 gives 123. Two digits
                // keep one decimal, and one digit keeps two.
                if (digits == 3)
                {
                    return intPart.ToString();
                }
                if (digits >= 2)
                {
                    number = absValue.ToString("f1");
                }
                else
                {
                    number = absValue.ToString("f2");
                }
            }
            // Trims trailing zeros and then a bare point before the suffix is added: 1500 gives
            // 1.50, then 1.5K, and 2000 gives 2.00, then 2K.
            for (int i = number.Length - 1; i >= 0; i--)
            {
                if (number[i] == '.')
                {
                    number = number.Substring(0, i);
                    break;
                }
                if (number[i] != '0')
                {
                    number = number.Substring(0, i + 1);
                    break;
                }
            }
            return number + suffix;
        }
        catch (System.Exception)
        {
            // Any formatting exception falls back to two fixed decimals of the original signed
            // value.
            return value.ToString("f2");
        }
    }
}
