/*
 * Tints every MeshRenderer, or every SkinnedMeshRenderer, under a GameObject by setting its
 * material's _Color, and keeps a stack of requested colors keyed by owner. The static Modify adds
 * the component on first use and pushes a color, and Revert removes that owner's entry. After each
 * change the newest remaining entry is applied, or AbilityDataFXPack.DEFAULT_COLOR once the stack
 * is empty. Renderers are gathered on the first apply and reused after that.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// ColorModifier.cs provides a way of setting or reverting the color of all renderers.
/// </summary>
public class ColorModifier : MonoBehaviour
{
    public string rendererTag;
   public bool skinnedMeshRendererOnly;
   
    public class ColorInstance
    {
        public Color color;
        public System.Object owner;

        public ColorInstance(Color color, System.Object owner)
        {
            this.color = color;
            this.owner = owner;
        }
    };

    /// <summary>
    /// Filled on the first ApplyColor and never refreshed, so children added later are not tinted.
    /// </summary>
    private Renderer[] m_renderers;
    /// <summary>
    /// Ordered oldest to newest, and the last entry decides the applied color.
    /// </summary>
    private List<ColorInstance> m_colors = new List<ColorInstance>();

    /// <summary>
    /// Modify the color of all of the renderers.
    /// </summary>
    public static void Modify(GameObject target, Color color, System.Object owner, bool skinnedMeshRendererOnly = false, string rendererTag = null)
    {
        ColorModifier colorModifier = target.GetComponent<ColorModifier>();
        if (colorModifier == null)
        {
            colorModifier = target.AddComponent<ColorModifier>();
            // The filter settings are taken only when the component is created; later calls for
            // the same target ignore these arguments.
            colorModifier.rendererTag = rendererTag;
            colorModifier.skinnedMeshRendererOnly = skinnedMeshRendererOnly;
        }
        colorModifier.AddColor(color, owner);
    }

    /// <summary>
    /// Revert the color of all the renderers.
    /// </summary>
    public static void Revert(GameObject target, System.Object owner)
    {
        ColorModifier colorModifier = target.GetComponent<ColorModifier>();
        if (colorModifier == null)
        {
            return;
        }

        colorModifier.RemoveColor(owner);
    }

    private void AddColor(Color color, System.Object owner)
    {
        m_colors.Add(new ColorInstance(color, owner));

        UpdateColor();
    }

    private void RemoveColor(System.Object owner)
    {
        // Find the corresponding color instance.
        int index = m_colors.FindIndex((ColorInstance c) => { return c.owner == owner; });
        // Owners are matched by reference, and only the first matching entry is removed. For
        // example, pushes of A red, B blue and A green followed by Revert(A) drop the red entry,
        // so A's green still wins.
        if (index == -1)
        {
            return;
        }

        // Remove the color.
        m_colors.Remove(m_colors[index]);
        UpdateColor();
    }

    private void UpdateColor()
    {
        if (m_colors.Count == 0)
        {
            ApplyColor(AbilityDataFXPack.DEFAULT_COLOR);
            return;
        }

        ColorInstance colorInstance = m_colors[m_colors.Count - 1];

        ApplyColor(colorInstance.color);
    }

    private Renderer[] GetRenderers()
    {
        if (m_renderers == null)
        {
            m_renderers = FindRenderers();
        }

        return m_renderers;
    }

    private Renderer[] FindRenderers()
    {
        // Only one renderer type is picked: with the flag off, SkinnedMeshRenderers are left out.
        var type = skinnedMeshRendererOnly ? typeof(SkinnedMeshRenderer) : typeof(MeshRenderer);
        var components = GetComponentsInChildren(type);
        Renderer[] renderers = new Renderer[components.Length];
        for (int i = 0; i < components.Length; i++)
            renderers[i] = components[i] as Renderer;

        // A null or empty tag keeps every renderer that was found.
        if (!string.IsNullOrEmpty(rendererTag))
        {
            List<Renderer> taggedRenderers = new List<Renderer>();
            foreach (var r in renderers)
            {
                if(r.tag == rendererTag)
                    taggedRenderers.Add(r);
            }
            renderers = taggedRenderers.ToArray();
        }
        return renderers;
    }

    private void ApplyColor(Color color)
    {
        Renderer[] renderers = GetRenderers();
        foreach (Renderer r in renderers)
        {
            // Skips renderers that were destroyed after the cache was built.
            if (r == null)
            {
                continue;
            }

            // Renderer.material gives each renderer its own material instance, so shared materials
            // stay untouched; materials without _Color are skipped.
            Material material = r.material;
            if (!material.HasProperty("_Color"))
            {
                continue;
            }

            material.SetColor("_Color", color);
        }
    }
}
