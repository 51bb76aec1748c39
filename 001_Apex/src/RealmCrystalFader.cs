/*
 * Fades the crystal and glow materials on this object and its children from their starting colors
 * to the configured target colors. OnEnable finds the materials and captures their current colors.
 * BeginFade starts the fade, and from then on Update lerps the colors over m_time seconds until
 * done is set. OnDisable writes the captured colors back.
 */
using System.Collections.Generic;
using UnityEngine;

public class RealmCrystalFader : MonoBehaviour, IDisableObfuscation
{
    [Tooltip("Duration of transition")]
    public float m_time;
    /// <summary>
    /// Seconds elapsed since BeginFade; OnEnable resets it to zero.
    /// </summary>
    private float m_deltaTime;

    public Color m_CrystalRed = Color.black;
    public Color m_CrystalBlue = Color.black;
    public Color m_CrystalMain = new Color(0.133333340f, 0.121568628f, 0.490196079f, 0.164705887f);

    public Color m_GlowColor = Color.black;
    
    /// <summary>
    /// Ends up as the last renderer material whose shader name matches. If no material matches, the
    /// crystal steps are skipped.
    /// </summary>
    private Material m_crystalMat;
    private readonly string k_crystalShader = "Velmevel/Combined-Modulator-RedBlue-Emissive";
    private readonly string k_cystalShaderRed = "_RedChannelColor";
    private readonly string k_cystalShaderBlue = "_BlueChannelColor";
    private readonly string k_cystalShaderBlue2 = "_MainTextureColor";
    /// <summary>
    /// The captured colors serve both as the start point of the lerp and as the values that Reset
    /// writes back.
    /// </summary>
    private Color m_crystalRestoreRed = Color.black;
    private Color m_crystalRestoreBlue = Color.black;
    private Color m_crystalRestoreBlue2 = Color.black;

    private Material m_glowMat;
    private readonly string k_glowShader = "Particles/Alpha Blended";
    private readonly string k_glowShaderColor = "_TintColor";
    private Color m_glowRestoreColor = Color.black;

    private bool m_active;
    private bool done;

    void OnEnable()
    {
        done = false;
        m_deltaTime = 0.0f;
        // After every enable, the fade waits for BeginFade again, and re-enabling restarts it from
        // zero.
        m_active = false;
        Initialize();
    }

    void OnDisable()
    {
        Reset();
    }

    private void Initialize()
    {
        // get renderer list
        List<Renderer> rendList = new List<Renderer>();

        Renderer rend = GetComponent<Renderer>();
        if (rend != null)
        {
            rendList.Add(rend);
        }
        Renderer[] childR = GetComponentsInChildren<Renderer>();
        foreach (Renderer r in childR)
        {
            rendList.Add(r);
        }

        // setup the animation
        foreach (Renderer r in rendList)
        {
            Material mat = null;
            // Reading .material gives each renderer its own material instance, so recoloring it
            // does not affect other renderers sharing the asset.
            mat = r.material;

            if (mat != null)
            {
                // When several renderers match, later ones overwrite earlier ones, so only one
                // crystal material and one glow material are animated.
                if (mat.shader.name == k_crystalShader)
                {
                    m_crystalMat = mat;
                }
                if (mat.shader.name == k_glowShader)
                {
                    m_glowMat = mat;
                }
            }
        }

        if (m_crystalMat != null)
        {
            // These colors are captured before any fade writes to the material, so they are the
            // values the material had on enable.
            m_crystalRestoreRed = m_crystalMat.GetColor(k_cystalShaderRed);
            m_crystalRestoreBlue = m_crystalMat.GetColor(k_cystalShaderBlue);
            m_crystalRestoreBlue2 = m_crystalMat.GetColor(k_cystalShaderBlue2);
        }
        if (m_glowMat != null)
        {
            m_glowRestoreColor = m_glowMat.GetColor(k_glowShaderColor);
        }
    }

    /// <summary>
    /// Restores only the colors; m_active and done keep their values until the next OnEnable.
    /// </summary>
    private void Reset()
    {
        // restore values
        if (m_crystalMat != null)
        {
            m_crystalMat.SetColor(k_cystalShaderRed, m_crystalRestoreRed);
            m_crystalMat.SetColor(k_cystalShaderBlue, m_crystalRestoreBlue);
            m_crystalMat.SetColor(k_cystalShaderBlue2, m_crystalRestoreBlue2);
        }
        if (m_glowMat != null)
        {
            m_glowMat.SetColor(k_glowShaderColor, m_glowRestoreColor);
        }
    }

    void Update()
    {
        if (m_active && !done)
        {
            m_deltaTime += Time.deltaTime;

            UpdateProgress(m_deltaTime);

            // Example with m_time 2 and 0.5 s frames: elapsed runs 0.5, 1.0, 1.5, 2.0 (s = 1, but
            // done stays false because the test is strict), then 2.5. On that frame s clamps to 1
            // and done becomes true, so the final frame writes the exact targets.
            done = m_deltaTime > m_time;
        }
    }

    private void UpdateProgress(float inDuration)
    {
        float s = 1.0f;
        if (m_time > Mathf.Epsilon)
        {
            // Example: 0.5 s into a 2 s fade gives s = 0.25, so each channel sits a quarter of the
            // way to its target.
            s = inDuration / m_time;
        }

        s = Mathf.Clamp01(s);

        // color
        if (m_crystalMat != null)
        {
            Color c = Color.Lerp(m_crystalRestoreRed, m_CrystalRed, s);
            m_crystalMat.SetColor(k_cystalShaderRed, c);
            c = Color.Lerp(m_crystalRestoreBlue, m_CrystalBlue, s);
            m_crystalMat.SetColor(k_cystalShaderBlue, c);
            c = Color.Lerp(m_crystalRestoreBlue2, m_CrystalMain, s);
            m_crystalMat.SetColor(k_cystalShaderBlue2, c);
        }
        // glow color
        if(m_glowMat != null)
        {
            Color c = Color.Lerp(m_glowRestoreColor, m_GlowColor, s);
            m_glowMat.SetColor(k_glowShaderColor, c);
        }
    }

    public void BeginFade()
    {
        // Calling this again mid-fade changes nothing. Once done is set, the fade cannot run again
        // until the component is re-enabled.
        m_active = true;
    }
}
