/*
 * Base for components that drive a MeshAnimator. Initialize copies the animator and config from
 * the adapter, starts playback and subscribes OnAnimationFinished so subclasses can react when a
 * clip ends. Bool and float parameters share one name-keyed dictionary, and triggers are bools
 * that are cleared when checked.
 */
using System.Collections.Generic;
using UnityEngine;


public abstract class MeshAnimatorController : MonoBehaviour
{
    protected MeshAnimator m_animator;
    protected MeshAnimatorConfig m_config;
    /// <summary>
    /// Values are boxed as bool or float. Reading a name with the other getter throws an invalid
    /// cast, for example SetFloat("x", 1) and then GetBool("x").
    /// </summary>
    protected Dictionary<string, object> m_parameters = new Dictionary<string, object>();

    protected MeshAnimatorController() {}

    public virtual void Initialize(MeshAnimatorAdapter adapter)
    {
        m_animator = adapter.animator;
        m_config = adapter.config;

        if (m_animator != null)
        {
            m_animator.Play();
            m_animator.OnAnimationFinished += this.OnAnimationFinished;
        }
    }

    protected virtual void OnEnable()
    {
    }

    public float speed
    {
        // Reads 0 and ignores writes until an animator is set.
        get { return m_animator != null ? m_animator.speed : 0; }
        set { if (m_animator != null) m_animator.speed = value; }
    }

    public void SetTrigger(string name)
    {
        SetBool(name, true);
    }

    public void ResetTrigger(string name)
    {
        SetBool(name, false);
    }

    /// <summary>
    /// Consumes the trigger: a true result clears it, so a second call returns false unless it is
    /// set again.
    /// </summary>
    public bool CheckTrigger(string name)
    {
        bool ret = GetBool(name);
        if (ret)
        {
            SetBool(name, false);
        }
        return ret;
    }

    public void SetBool(string name, bool value)
    {
        m_parameters[name] = value;
    }

    public bool GetBool(string name)
    {
        if (m_parameters.ContainsKey(name))
        {
            return (bool)m_parameters[name];
        }
        return false;
    }

    public void SetFloat(string name, float value)
    {
        m_parameters[name] = value;
    }

    public float GetFloat(string name)
    {
        if (m_parameters.ContainsKey(name))
        {
            return (float)m_parameters[name];
        }
        return 0;
    }

    public virtual string State {
        get { return null; }
    }

    protected virtual void OnAnimationFinished(string anim)
    {
    }

    public float PlayRatio
    {
        get { return GetPlayRatio(m_animator); }
    }

    /// <summary>
    /// Fraction of the current clip already played, for example frame 15 of 30 frames gives 0.5. It
    /// returns 0 for no clip or a clip with no frames; a null animator is not handled.
    /// </summary>
    static public float GetPlayRatio(MeshAnimator animator)
    {
        MeshAnimation anim = animator.currentAnimation;
        if (anim == null || anim.frames.Length == 0)
        {
            return 0;
        }

        return animator.currentFrame / (float)anim.frames.Length;
    }
}
