/*
 * Shows and hides a region's background renderer. The Simple type just toggles the object. The
 * Fade type loads its materials, switches them to a transparent shader and tweens their colour
 * alpha together with the object's vertical scale. Init must run before opening or closing, to
 * cache the renderer and the original y scale. The first open or close, and any after
 * DisableMaterial, reloads the materials from Resources. When a fade ends, a closing background is
 * deactivated and the material that used the opaque shader gets it back.
 */
using System.Collections.Generic;
using UnityEngine;

public class CampaignRegionBG : MonoBehaviour
{
    private const string OPAQUE_SHADER = "Mobile/VertexLit (Only Directional Lights)";
    private const string TRANSPARENT_SHADER = "Velmevel/Map (VertexAlpha)";
    private const string MATERIAL_PATH_PREFIX = "MapMaterial/";
    [SerializeField]
    private Renderer renderer;
    [SerializeField]
    private string[] material_path;
    [SerializeField]
    private CampaignRegionBgType type;
    public float fade_enter_time = 1;
    public float fade_exit_time = 0.3f;
    /// <summary>
    /// Set by a close so that TweenRegionEnd deactivates the object. An open clears it, so a close
    /// that is still fading does not deactivate a reopened background.
    /// </summary>
    private bool endInative = false;
    private static Shader s_opaqueShader;
    private static Shader s_transparentShader;
    /// <summary>
    /// Index of the last material found using the opaque shader during the transparent switch. It
    /// stays -1 when there was none.
    /// </summary>
    private int m_opaqueMaterialIndex = -1;

    private static Shader OpaqueShader
    {
        get
        {
            // Each shader is looked up once and then cached for all instances. A failed lookup
            // logs a warning and is retried on the next access.
            if (s_opaqueShader == null)
            {
                s_opaqueShader = Shader.Find(OPAQUE_SHADER);
                if (s_opaqueShader == null)
                {
                    Debug.LogWarning(OPAQUE_SHADER + " not found");
                }
            }
            return s_opaqueShader;
        }
    }

    private static Shader TransparentShader
    {
        get
        {
            if (s_transparentShader == null)
            {
                s_transparentShader = Shader.Find(TRANSPARENT_SHADER);
                if (s_transparentShader == null)
                {
                    Debug.LogWarning(TRANSPARENT_SHADER + " not found");
                }
            }
            return s_transparentShader;
        }
    }

    private List<Renderer> m_childRenderer;
    private float m_orgY = 1;

    public void Init()
    {
        if (renderer == null)
        {
            renderer = GetComponent<Renderer>();
        }
        if (renderer == null)
        {
            // Without any renderer the component removes itself.
            Destroy(this);
            return;
        }
        m_childRenderer = new List<Renderer>();
        Renderer[] childRenderer = GetComponentsInChildren<Renderer>();
        foreach (Renderer r in childRenderer)
        {
            if (r == renderer)
            {
                continue;
            }
            m_childRenderer.Add(r);
        }

        // The y scale reached at full alpha; fades scale y by alpha times this value.
        m_orgY = transform.localScale.y;
    }

    void ChangeShaderToTransparent()
    {
        if (renderer.materials != null)
        {
            if (type == CampaignRegionBgType.Fade)
            {
                Material[] mats = renderer.materials;
                for (int i = 0; i < mats.Length; ++i)
                {
                    Material mat = mats[i];
                    if (mat == null || mat.shader == null)
                    {
                        continue;
                    }
                    // The opaque material is remembered so TweenRegionEnd can give it back its
                    // shader.
                    if (mat.shader.name == OpaqueShader.name)
                    {
                        m_opaqueMaterialIndex = i;
                    }
                    mat.shader = TransparentShader;
                    // Alpha starts at zero so a fade in begins from invisible.
                    var c = new Color(mat.color.r, mat.color.g, mat.color.b, 0f);
                    mat.color = c;
                }
            }
        }
    }

    /// <summary>
    /// True after EnableMaterial loads materials and false after DisableMaterial. While it is
    /// false, the next open or close reloads them.
    /// </summary>
    private bool active;

    public void OpenRegionBG(bool immediately)
    {
        if (!active)
        {
            EnableMaterial();
            ChangeShaderToTransparent();
        }
        switch (type)
        {
            case CampaignRegionBgType.Simple:
                renderer.gameObject.SetActive(true);
                break;
            case CampaignRegionBgType.Fade:
                renderer.gameObject.SetActive(true);
                endInative = false;
                // Fades to full alpha over fade_enter_time, or at once when immediately is true.
                FadeInMFT(1, immediately ? 0 : fade_enter_time);
                break;
        }
    }

    public void CloseRegionBG(bool instant = false)
    {
        if (!active)
        {
            EnableMaterial();
            ChangeShaderToTransparent();
        }
        switch (type)
        {
            case CampaignRegionBgType.Simple:
                renderer.gameObject.SetActive(false);
                break;
            case CampaignRegionBgType.Fade:
                endInative = true;
                FadeInMFT(0, instant ? 0 : fade_exit_time);
                break;
        }
    }

    private void FadeInMFT(float value, float time)
    {
        if (renderer == null)
        {
            return;
        }
        // The red, green and blue values come from the shared material. The starting alpha comes
        // from the renderer's first material, so a fade resumes from the current alpha.
        Material mat = renderer.sharedMaterial;
        var materials = renderer.materials;
        foreach (var m in materials)
        {
            m.shader = TransparentShader;
        }

        Color oldC = new Color(mat.color.r, mat.color.g, mat.color.b, renderer.material.color.a);
        Color newC = new Color(mat.color.r, mat.color.g, mat.color.b, value);

        // Stops both tweens of an earlier fade before new ones start.
        iTween.Stop(gameObject);

        if(time <= 0)
        {
            // With no time, the end colour, end scale and end handling are applied at once.
            TweenRegionBgUpdate(newC);
            TweenRegionBgScaleUpdate(newC.a);
            TweenRegionEnd();
        }
        else
        {
            iTween.ValueTo(gameObject, iTween.Hash("from", oldC, "to", newC, "time", time, "onupdate", "TweenRegionBgUpdate", "oncomplete", "TweenRegionEnd", "easetype", iTween.EaseType.linear));
            // The scale follows alpha with a cubic ease while the colour changes linearly, so the
            // background grows or shrinks vertically as it fades.
            iTween.ValueTo(gameObject, iTween.Hash("from", oldC.a, "to", newC.a, "time", time, "onupdate", "TweenRegionBgScaleUpdate", "easetype", iTween.EaseType.easeInOutCubic));
        }
    }

    public void TweenRegionEnd()
    {
        if (endInative)
        {
            renderer.gameObject.SetActive(false);
            endInative = false;
        }

        // The bounds check covers material arrays that were replaced after the index was recorded.
        if (m_opaqueMaterialIndex >= 0 && m_opaqueMaterialIndex < renderer.materials.Length)
        {
            renderer.materials[m_opaqueMaterialIndex].shader = OpaqueShader;
        }
    }

    public void TweenRegionBgUpdate(Color c)
    {
        foreach (var m in renderer.materials)
        {
            m.color = c;
        }
    }

    public void TweenRegionBgScaleUpdate(float value)
    {
        // For example, with m_orgY at 2 and a value of 0.5, the y scale becomes 1.
        transform.localScale = new Vector3(transform.localScale.x, m_orgY * value, transform.localScale.z);
    }

    public void EnableMaterial()
    {
        if (renderer == null || material_path == null) return;

        Material[] new_mats = new Material[material_path.Length];
        for (int i = 0; i < material_path.Length; ++i)
        {
            // A material that cannot be loaded leaves a null entry in the array.
            Material mat = Resources.Load(MATERIAL_PATH_PREFIX + material_path[i]) as Material;
            new_mats[i] = mat;
        }
        renderer.materials = new_mats;
        active = true;
    }

    public void DisableMaterial()
    {
        if (renderer == null) return;

        // Clears every material. active is cleared, so the next open reloads them.
        renderer.materials = new Material[] { };
        active = false;
    }
}
