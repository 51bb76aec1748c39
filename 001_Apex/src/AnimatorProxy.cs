using UnityEngine;

/// <summary>
/// One way to drive a character's animation, whether it is played by a mesh animator controller or
/// by a Unity animator: the controller found on the object or its children is used first.
/// </summary>
public class AnimatorProxy
{
    private readonly MeshAnimatorController m_controller;

    private readonly Animator m_animator;

    public AnimatorProxy(GameObject gameObject)
    {
        if (gameObject == null)
        {
            return;
        }
        MeshAnimatorAdapter adapter = gameObject.GetComponentInChildren<MeshAnimatorAdapter>();
        if (adapter != null)
        {
            m_controller = adapter.Controller;
        }
        if (m_controller == null)
        {
            m_animator = gameObject.GetComponentInChildren<Animator>();
        }
    }

    /// <summary>
    /// False when the object has neither a mesh animator controller nor an animator.
    /// </summary>
    public bool IsValid
    {
        get { return m_controller != null || m_animator != null; }
    }

    /// <summary>
    /// Playback speed of the mesh animator; a Unity animator keeps its own.
    /// </summary>
    public float Speed
    {
        get { return m_controller != null ? m_controller.speed : 1f; }
        set
        {
            if (m_controller != null)
            {
                m_controller.speed = value;
            }
        }
    }

    /// <summary>
    /// Only a mesh animator controller reports its state; the layer is not used.
    /// </summary>
    public bool IsState(string stateName, int layer)
    {
        return m_controller != null && m_controller.State == stateName;
    }

    public void SetTrigger(string name)
    {
        if (m_controller != null)
        {
            m_controller.SetTrigger(name);
        }
        else if (m_animator != null)
        {
            m_animator.SetTrigger(name);
        }
    }

    public void ResetTrigger(string name)
    {
        if (m_controller != null)
        {
            m_controller.ResetTrigger(name);
        }
        else if (m_animator != null)
        {
            m_animator.ResetTrigger(name);
        }
    }

    public void SetBool(string name, bool value)
    {
        if (m_controller != null)
        {
            m_controller.SetBool(name, value);
        }
        else if (m_animator != null)
        {
            m_animator.SetBool(name, value);
        }
    }

    public void SetFloat(string name, float value)
    {
        if (m_controller != null)
        {
            m_controller.SetFloat(name, value);
        }
        else if (m_animator != null)
        {
            m_animator.SetFloat(name, value);
        }
    }
}
