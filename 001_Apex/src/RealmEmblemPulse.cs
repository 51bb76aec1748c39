/*
 * Pulses the color of an emblem decal back and forth between a rest color and a pulse color. Each
 * cycle of this triangle wave lasts m_time seconds. OnEnable makes a material instance for the
 * matching renderer only and sets it to the rest color. BeginPulse starts the pulse looping.
 * EndPulse lets the current cycle finish and then stops. Disabling restores the original color,
 * and destroying the component destroys the instance.
 */
using System.Collections.Generic;
using UnityEngine;

public class RealmEmblemPulse : MonoBehaviour, IDisableObfuscation
{
    [Tooltip("Duration of transition")]
    public float m_time;
    private float m_deltaTime;

    public Color m_pulseColor = Color.white;
    public Color m_restColor = Color.black;
    
    private Material m_emblemMat;
    private readonly string k_emblemShader = "Velmevel/Decal(Alphablend)";
    private readonly string k_textureColor = "_MainTextureColor";
    private Color m_restoreColor = Color.white;

    private bool m_active;
    private bool done;

    void OnEnable()
    {
        // Setting done to true keeps Update idle until BeginPulse is called.
        done = true;
        m_deltaTime = 0.0f;
        m_active = false;
        Initialize();
    }

    void OnDisable()
    {
        Reset();
    }

    void OnDestroy()
    {
        if (m_emblemMat != null)
        {
            // Destroys the per-renderer instance that Initialize created through .material.
            Destroy(m_emblemMat);
        }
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
        Renderer emblemRend = null;
        foreach (Renderer r in rendList)
        {
            Material mat = null;
            // Shared material is only read here; the emblem renderer is instanced below.
            mat = r.sharedMaterial;

            if (mat != null && mat.shader.name == k_emblemShader)
            {
                // The last renderer whose shader matches is the one picked.
                emblemRend = r;
            }
        }

        if (emblemRend != null)
        {
            // Only this access creates an instance, so the other renderers keep their shared
            // materials.
            m_emblemMat = emblemRend.material;
        }

        if (m_emblemMat != null)
        {
            m_restoreColor = m_emblemMat.GetColor(k_textureColor);
            // The emblem shows the rest color until a pulse starts, while the original color is
            // kept for Reset.
            m_emblemMat.SetColor(k_textureColor, m_restColor);
        }
    }

    private void Reset()
    {
        // restore values
        if (m_emblemMat != null)
        {
            m_emblemMat.SetColor(k_textureColor, m_restoreColor);
        }
    }

    void Update()
    {
        // Runs while the pulse loops, and also after EndPulse until the current cycle completes.
        if (m_active || !done)
        {
            m_deltaTime += Time.deltaTime;

            UpdateProgress(m_deltaTime);

            if (m_active)
            {
                // loop
                if (m_deltaTime >= m_time)
                {
                    // Wraps to the start of the next cycle and drops any time past m_time.
                    m_deltaTime = 0.0f;
                }
            }
            else
            {
                // Example with m_time 1: at elapsed 1.0, s is 2 and folds to 0, so the emblem
                // settles on the rest color and updates stop.
                done = m_deltaTime >= m_time;
            }
        }
    }

    private void UpdateProgress(float inDuration)
    {
        float s = 1.0f;
        if (m_time > Mathf.Epsilon)
        {
            // Example with m_time 1: elapsed 0.25 gives s 0.5, and 0.75 gives 1.5, which folds to
            // 0.5. The color peaks at the pulse color at half the cycle.
            s = inDuration / (m_time / 2f);
        }

        if (s > 1.0f)
        {
            s = 2.0f - s;
        }

        s = Mathf.Clamp01(s);

        // color
        if (m_emblemMat != null)
        {
            Color c = Color.Lerp(m_restColor, m_pulseColor, s);
            m_emblemMat.SetColor(k_textureColor, c);
        }
    }

    public void BeginPulse()
    {
        m_active = true;
        done = false;
    }

    public void EndPulse()
    {
        // The pulse does not stop at once: Update keeps running until the cycle reaches m_time.
        m_active = false;
    }
}
