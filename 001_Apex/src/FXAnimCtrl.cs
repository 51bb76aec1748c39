using UnityEngine;

/// <summary>
/// Drives an effect through its end: once asked to end, the effect plays its end for endTime
/// seconds and then removes itself; stopping removes it at once. An owner that cancels (an ability
/// that is cancelled) ends the effect too.
/// </summary>
public class FXAnimCtrl : MonoBehaviour
{
    public float endTime = 0.5f;

    private float m_endTimer = -1f;

    private IFXAnimControlOwner m_owner;

    public bool Paused { get; set; }

    /// <summary>
    /// True once the effect has finished and removed itself.
    /// </summary>
    public bool Done { get; private set; }

    public void RegisterOwner(IFXAnimControlOwner owner)
    {
        Unregister();
        m_owner = owner;
        m_owner.IAC_cancel += EndFX;
    }

    /// <summary>
    /// Ending twice keeps the first end's timer.
    /// </summary>
    public void EndFX()
    {
        if (Done || m_endTimer >= 0f)
        {
            return;
        }
        m_endTimer = endTime;
        if (m_endTimer <= 0f)
        {
            Stop();
        }
    }

    public void Stop()
    {
        if (Done)
        {
            return;
        }
        Done = true;
        Unregister();
        Destroy(gameObject);
    }

    void Update()
    {
        if (Paused || Done || m_endTimer < 0f)
        {
            return;
        }
        m_endTimer -= Time.deltaTime;
        if (m_endTimer <= 0f)
        {
            Stop();
        }
    }

    void OnDestroy()
    {
        Unregister();
    }

    private void Unregister()
    {
        if (m_owner != null)
        {
            m_owner.IAC_cancel -= EndFX;
            m_owner = null;
        }
    }
}
