/*
 * Gathers device capabilities through Unity's SystemInfo to settle three things: whether the
 * device meets fixed minimum requirements, which render texture formats to use with and without
 * alpha, and which memory size class the device belongs to. Probe runs every check on each call.
 * The format choice and the memory class are worked out lazily on first request and then kept in
 * static fields for the rest of the run. A PlayerPrefs integer stored under MEMORY_CLASS_KEY can
 * force the memory class.
 */
using System;
using UnityEngine;

/// <summary>
/// DeviceProbe - 设备类型探测
/// </summary>
public class DeviceProbe
{
    /// <summary>
    /// DetectMemoryClass accepts a stored value of 1 to 3 as an override and ignores any other
    /// value.
    /// </summary>
    public const string MEMORY_CLASS_KEY = "MemorySizeClass";

    /// <summary>
    /// Stored preference values are cast straight to this enum, so renumbering it changes the
    /// meaning of saved settings; Unknown (0) also serves as the not-yet-detected marker.
    /// </summary>
    public enum MemorySizeClass
    {
        Unknown = 0,
        Low     = 1,
        Medium  = 2,
        High    = 3,
    }

    /// <summary>
    /// Overwritten by each Probe call and read by LogInfo.
    /// </summary>
    private static bool m_logVerbose = false;

    /// <summary>
    /// Listed in order of preference: FindRenderingFormat takes the first entry the device
    /// supports.
    /// </summary>
    private static readonly RenderTextureFormat[] availableFormatsWithAlphaChannel = new[]
    {
        RenderTextureFormat.ARGB1555,
        RenderTextureFormat.ARGB4444,
        RenderTextureFormat.ARGB32,
        RenderTextureFormat.ARGBHalf,
        RenderTextureFormat.Default
    };
    /// <summary>
    /// Also in order of preference, with RGB565 tried first.
    /// </summary>
    private static readonly RenderTextureFormat[] availableFormatsWithoutAlphaChannel = new[]
    {
        RenderTextureFormat.RGB565,
        RenderTextureFormat.ARGB1555,
        RenderTextureFormat.Default
    };

    /// <summary>
    /// Set at the start of detection, so detection runs once per run even when no format is found.
    /// </summary>
    static bool formatDetected = false;

    static bool properRenderTextureFormatWithAlphaChannelFound = false;

    /// <summary>
    /// Default here is only a placeholder; the value counts only while the matching Found flag is
    /// true.
    /// </summary>
    static RenderTextureFormat properRenderTextureFormatWithAlphaChannel = RenderTextureFormat.Default;

    static bool properRenderTextureFormatWithoutAlphaChannelFound = false;

    /// <summary>
    /// FindRenderingFormat also reads Default here as "nothing chosen yet" when it decides whether
    /// to fall back to the alpha format.
    /// </summary>
    static RenderTextureFormat properRenderTextureFormatWithoutAlphaChannel = RenderTextureFormat.Default;

    /// <summary>
    /// Unknown means detection has not run yet; GetSystemMemoryClass tests for it.
    /// </summary>
    static MemorySizeClass cachedMemClass = MemorySizeClass.Unknown;

    /// <summary>
    /// Looked up by name with Shader.Find; names that are not found are skipped rather than counted
    /// as failures.
    /// </summary>
    private static string[] SEARCH_SHADERS = new string[]
    {
        "Hidden/SM3/blur", 
        "Hidden/SM3/DepthOfField", 
        "Hidden/SM3/gaussianBlurAtten", 
        "Hidden/SM3/gaussianBlurAttenColor", 
        "Hidden/SM3/MobileShadowMask", 
        "Hidden/SM3/RealtimeBlur", 
        "Hidden/SM3/RealtimeNoise", 
        "Hidden/SM3/RealtimeOutline", 
        "Hidden/SM3/SelectionHightlight", 
        "Hidden/SM3/ShadowCollector", 
        "Hidden/SM3/ShadowCollection", 
        "Hidden/SM3/ShadowsScreen", 
        "Hidden/SM3/StandardShader", 
        "Hidden/SM3/StandardShaderAtten", 
        "Hidden/SM3/StandardShaderAttenColor", 
        "Hidden/SM3/StandardShaderAttenMask", 
        "Hidden/SM3/StandardShaderAttenMaskColor", 
        "Hidden/SM3/StandardShaderColor", 
        "Hidden/SM3/StandardShaderColorMask", 
        "Hidden/SM3/StandardShaderIntensity", 
        "Hidden/SM3/StandardShaderLit", 
        "Hidden/SM3/StandardShaderLitAtten", 
        "Hidden/SM3/StandardShaderLitAttenColor", 
        "Hidden/SM3/StandardShaderLitAttenMask", 
        "Hidden/SM3/StandardShaderLitAttenMaskColor", 
        "Hidden/SM3/StandardShaderLitColor", 
        "Hidden/SM3/StandardShaderLitColorMask", 
        "Hidden/SM3/StandardShaderLitColorMaskTinted", 
    };

    /// <summary>
    /// Checks if device is compatible with game requirements.
    /// </summary>
    public static bool Probe(bool logVerbose = false)
    {
        m_logVerbose = logVerbose;

        // Each failed check clears compat, but none returns early, so every value is still
        // gathered and logged after a failure.
        bool compat = true;

        int systemMemorySize = SystemInfo.systemMemorySize;
        LogInfo(@"systemMemorySize", systemMemorySize);
        // Thresholds are in MB; for example, 512 MB of system memory fails this check.
        if (systemMemorySize < 600)            // 600 MB required
        {
            compat = false;
        }

        int graphicsMemorySize = SystemInfo.graphicsMemorySize;
        LogInfo(@"graphicsMemorySize", graphicsMemorySize);
        if (graphicsMemorySize < 200)          // 200 MB required
        {
            compat = false;
        }

        int shaderLevel = SystemInfo.graphicsShaderLevel;
        LogInfo(@"shaderLevel", shaderLevel);
        // graphicsShaderLevel reports the shader model times ten, so 30 means shader model 3.0.
        if (shaderLevel < 30)                  // SM3 required
        {
            compat = false;
        }

        // Image effects are compulsory
        bool supportsImageEffects = SystemInfo.supportsImageEffects;
        LogInfo(@"supportsImageEffects", supportsImageEffects);
        if (!supportsImageEffects)
        {
            compat = false;
        }

        // Is render texture supported?
        bool supportsRenderTextures = SystemInfo.supportsRenderTextures;
        LogInfo(@"supportsRenderTextures", supportsRenderTextures);
        if (!supportsRenderTextures)
        {
            compat = false;
        }

        // Checks for render texture formats
        bool foundFormat = false;
        // The device passes if it supports at least one of these five formats.
        if (SupportsRenderTextureFormat(RenderTextureFormat.ARGB1555))
        {
            foundFormat = true;
        }
        if (SupportsRenderTextureFormat(RenderTextureFormat.ARGB4444))
        {
            foundFormat = true;
        }
        if (SupportsRenderTextureFormat(RenderTextureFormat.ARGB2101010))
        {
            foundFormat = true;
        }
        if (SupportsRenderTextureFormat(RenderTextureFormat.ARGB32))
        {
            foundFormat = true;
        }
        if (SupportsRenderTextureFormat(RenderTextureFormat.ARGBHalf))
        {
            foundFormat = true;
        }
        // These three results are only logged and do not affect compat.
        SupportsRenderTextureFormat(RenderTextureFormat.RGB565);
        SupportsRenderTextureFormat(RenderTextureFormat.Default);
        SupportsRenderTextureFormat(RenderTextureFormat.Depth);

        if (!foundFormat)
        {
            compat = false;
        }

        // probeShaders fails only when a shader that was found reports itself unsupported.
        if (!probeShaders())
        {
            compat = false;
        }

        // Everything from here on is only logged and does not change the result.
        LogInfo(@"cpuCount", SystemInfo.processorCount);
        LogInfo(@"graphicsMultiThreaded", SystemInfo.graphicsMultiThreaded);
        LogInfo(@"supportsShadows", SystemInfo.supportsShadows);
        LogInfo(@"npotSupport", (int)SystemInfo.npotSupport);
        LogInfo(@"supportsDDS", SystemInfo.SupportsTextureFormat(TextureFormat.ETC_RGB4));
        LogInfo(@"supportsDXT1", SystemInfo.SupportsTextureFormat(TextureFormat.ETC2_RGB));
        LogInfo(@"supportsDXT5", SystemInfo.SupportsTextureFormat(TextureFormat.ETC2_RGBA1));
        LogInfo(@"supportBCn", SystemInfo.SupportsTextureFormat(TextureFormat.ETC2_RGBA8));
        LogInfo(@"supportsETC", SystemInfo.SupportsTextureFormat(TextureFormat.PVRTC_RGB4));
        LogInfo(@"supportsETC2", SystemInfo.SupportsTextureFormat(TextureFormat.PVRTC_RGBA4));
        LogInfo(@"supportsEACR", SystemInfo.SupportsTextureFormat(TextureFormat.RGB565));
        LogInfo(@"supportsEACRG", SystemInfo.SupportsTextureFormat(TextureFormat.RGBA4444));
        LogInfo(@"supportsPVRTC2", SystemInfo.SupportsTextureFormat(TextureFormat.DXT1));
        LogInfo(@"supportsPVRTC4", SystemInfo.SupportsTextureFormat(TextureFormat.DXT5));
        LogInfo(@"supportsDXT1Crunched", SystemInfo.SupportsTextureFormat(TextureFormat.DXT1Crunched));
        LogInfo(@"supportsDXT5Crunched", SystemInfo.SupportsTextureFormat(TextureFormat.DXT5Crunched));

        LogInfo(@"supportsVibration", SystemInfo.supportsVibration);
        LogInfo(@"ProbeResult", compat);
        
        return compat;
    }

    private static bool SupportsRenderTextureFormat(RenderTextureFormat format)
    {
        bool support = SystemInfo.SupportsRenderTextureFormat(format);
        LogInfo(@"RenderFormat - " + format, support);
        return support;
    }

    /// <summary>
    /// Maps the flag to 1 or 0 and passes it to the integer overload.
    /// </summary>
    private static void LogInfo(string name, bool flag)
    {
        LogInfo(name, flag ? 1 : 0);
    }

    private static void LogInfo(string name, int content)
    {
        if (m_logVerbose)
        {
        }
    }

    // ------------------------------------------------------------------------
    
    private static void FindRenderingFormat()
    {
        // The flag is set before any check, so a later call never repeats detection, even if
        // nothing is found.
        formatDetected = true;
        // The chosen formats are not reset here; they are read only when their Found flag is true.
        properRenderTextureFormatWithAlphaChannelFound = false;
        properRenderTextureFormatWithoutAlphaChannelFound = false;

        // Without render texture support both Found flags stay false, and
        // GetProperRenderTextureFormat returns false for both cases.
        if (SystemInfo.supportsRenderTextures)
        {
            for (int i = 0; i < availableFormatsWithoutAlphaChannel.Length; i++)
            {
                if (SystemInfo.SupportsRenderTextureFormat(availableFormatsWithoutAlphaChannel[i]))
                {
                    properRenderTextureFormatWithoutAlphaChannel = availableFormatsWithoutAlphaChannel[i];
                    properRenderTextureFormatWithoutAlphaChannelFound = true;
                    break;
                }
            }

            for (int i = 0; i < availableFormatsWithAlphaChannel.Length; i++)
            {
                if (SystemInfo.SupportsRenderTextureFormat(availableFormatsWithAlphaChannel[i]))
                {
                    properRenderTextureFormatWithAlphaChannel = availableFormatsWithAlphaChannel[i];
                    properRenderTextureFormatWithAlphaChannelFound = true;

                    // If the non-alpha choice is still Default, the alpha format takes its place.
                    // This also covers the case where Default itself was picked from the non-alpha
                    // list: a device supporting only Default without alpha, plus ARGB32, ends up
                    // with ARGB32 for both.
                    if (properRenderTextureFormatWithoutAlphaChannel == RenderTextureFormat.Default)
                    {
                        properRenderTextureFormatWithoutAlphaChannel = properRenderTextureFormatWithAlphaChannel;
                        properRenderTextureFormatWithoutAlphaChannelFound = true;
                    }
                    break;
                }
            }
        }

        // When nothing is found the log names ARGB32, but no format is stored for that case.
        Debug.Log(@"RenderTextureFormat with alpha channel for HDR: " +
            (properRenderTextureFormatWithAlphaChannelFound ? properRenderTextureFormatWithAlphaChannel.ToString() : @"RenderTextureFormat.ARGB32") +
            @" RenderTextureFormat without alpha channel: " +
            (properRenderTextureFormatWithoutAlphaChannelFound ? properRenderTextureFormatWithoutAlphaChannel.ToString() : @"RenderTextureFormat.ARGB32"));
    }

    /// <summary>
    /// Runs detection on first use. format is written only on success, so whatever the caller
    /// passes in remains in place when the result is false.
    /// </summary>
    public static bool GetProperRenderTextureFormat(ref RenderTextureFormat format, bool withAlphaChannel = true)
    {
        if (!formatDetected)
        {
            FindRenderingFormat();
        }
        if (withAlphaChannel)
        {
            if (properRenderTextureFormatWithAlphaChannelFound)
            {
                format = properRenderTextureFormatWithAlphaChannel;
                return true;
            }
        }
        else
        {
            if (properRenderTextureFormatWithoutAlphaChannelFound)
            {
                format = properRenderTextureFormatWithoutAlphaChannel;
                return true;
            }
        }
        return false;
    }

    private static void DetectMemoryClass()
    {
        // 从PlayerPrefs读取玩家上一次设置的
        int settingVal = PlayerPrefs.GetInt(MEMORY_CLASS_KEY, 0);
        if (settingVal > 0 && settingVal <= (int)MemorySizeClass.High)
        {
            cachedMemClass = (MemorySizeClass)settingVal;
            Debug.Log(@"取本地缓存的值: " + cachedMemClass);
            return;
        }

        // The measured class is not written back to PlayerPrefs.
        int totalRamInMB = GetTotalMemoryInMB();
        // Examples: 350 MB gives Low, 500 MB gives Medium and 600 MB gives High; a failed query
        // returns 0 and so gives Low.
        if (totalRamInMB < 400)
        {
            cachedMemClass = MemorySizeClass.Low;
        }
        else if (totalRamInMB < 600)
        {
            cachedMemClass = MemorySizeClass.Medium;
        }
        else
        {
            cachedMemClass = MemorySizeClass.High;
        }

        Debug.Log(@"Total RAM: " + totalRamInMB + @" MB, memSizeClass is " + cachedMemClass);
    }

    /// <summary>
    /// Asks the current Unity player activity for an int through JNI. Any exception is logged as a
    /// warning, and 0 is returned.
    /// </summary>
    static int GetTotalMemoryInMB()
    {
        try
        {
            AndroidJavaClass unity = new AndroidJavaClass(@"com.unity3d.player.UnityPlayer");
            var activity = unity.GetStatic<AndroidJavaObject>(@"currentActivity");
            return activity.Call<int>("getSystemAvailableMemory");
        }
        catch (Exception ex)
        {
            Debug.LogWarning(@"android.os.Debug failed: " + ex.Message);
            return 0;
        }
    }

    /// <summary>
    /// Every path in DetectMemoryClass sets a class other than Unknown, so detection happens at
    /// most once and later calls return the cached value.
    /// </summary>
    public static MemorySizeClass GetSystemMemoryClass()
    {
        if (cachedMemClass == MemorySizeClass.Unknown)
        {
            DetectMemoryClass();
        }
        return cachedMemClass;
    }

    private static bool probeShaders()
    {
        // Starts true, so a list in which no shader is found passes.
        bool support = true;
        for (int i = 0; i < SEARCH_SHADERS.Length; ++i)
        {
            var shader = Shader.Find(SEARCH_SHADERS[i]);
            if (shader == null)
                continue;
            bool supported = shader.isSupported;
            // Spaces and commas in the shader name become underscores in the log label.
            LogInfo(@"Shader - " + SEARCH_SHADERS[i].Replace(' ', '_').Replace(',', '_'), supported);
            if (!supported)
                support = false;
        }
        return support;
    }
}
