/*
 * Fades an object's material alpha in and out with iTween and switches its colliders on only after
 * a fade in completes. Awake caches the colliders on this object and the materials of the first
 * child renderer. Each fade first stops any running tween on the object.
 */
using UnityEngine;

public class CampaignFadeObject : MonoBehaviour, IDisableObfuscation
{
    public float fade_in_time;
    public float fade_out_time;
    public iTween.EaseType fade_in_type;
    public iTween.EaseType fade_out_type;
    Material[] m_mat;
    /// <summary>
    /// Colliders on this object only, not on its children. Fading toggles them so the object cannot
    /// be tapped until it is fully shown.
    /// </summary>
    Collider[] m_colliders;

    private void Awake()
    {
        m_colliders = GetComponents<Collider>();
        var r = GetComponentInChildren<Renderer>();
        if (r == null)
        {
            return;
        }
        // When there is no renderer, m_mat stays null and fades just toggle the colliders.
        m_mat = r.materials;
    }

    public void FadeIn()
    {
        iTween.Stop(gameObject);
        if (m_mat == null)
        {
            // With nothing to fade, the colliders are enabled at once.
            OnFadeInEnd();
            return;
        }
        iTween.ValueTo(gameObject, iTween.Hash("from", 0, "to", 1, "time", fade_in_time, "easetype", fade_in_type, "onupdate", "OnUpdateFade", "oncomplete", "OnFadeInEnd"));
    }

    public void OnFadeInEnd()
    {
        SetOp(true);
    }

    public void FadeOut(float deadline)
    {
        iTween.Stop(gameObject);

        // Colliders are disabled immediately, before the fade starts.
        SetOp(false);
        if (m_mat == null)
        {
            return;
        }

        // The fade takes the shorter of the two times. With a deadline of 0.3 and a fade_out_time
        // of 0.5, it lasts 0.3 seconds.
        iTween.ValueTo(gameObject, iTween.Hash("from", 1, "to", 0, "time", Mathf.Min(deadline, fade_out_time), "easetype", fade_out_type, "onupdate", "OnUpdateFade"));
    }

    public void OnUpdateFade(float value)
    {
        if (m_mat != null)
        {
            foreach (var m in m_mat)
            {
                // Only alpha changes; each material keeps its red, green and blue values.
                m.color = new Color(m.color.r, m.color.g, m.color.b, value);
            }
        }
    }

    void SetOp(bool enable)
    {
        if (m_colliders != null)
        {
            foreach (Collider c in m_colliders)
            {
                if (c == null) continue;
                c.enabled = enable;
            }
        }
    }
}
