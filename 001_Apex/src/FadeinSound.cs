/*
 * Raises an AudioSource's volume from zero to a target with an iTween value tween, then calls an
 * optional callback and removes itself. Begin cancels a FadeinSound already on the object before
 * adding a new one. Each instance names its tween with a unique id, so cancelling stops only its
 * own tween on a shared object.
 */
using UnityEngine;
using System;

public class FadeinSound : MonoBehaviour, IDisableObfuscation
{
    /// <summary>
    /// Static counter; each BeginFadein takes the next value, giving ids 1, 2, 3 across all
    /// instances.
    /// </summary>
    private static int s_sid = 0;
    private int m_id = 0;
    private string TweenName { get { return "fadein_" + m_id; } }
    private AudioSource m_source = null;
    private float m_duration = 0;
    private Action m_finishCallback = null;
    private float m_targetVolume = 0;

    public static FadeinSound Begin(AudioSource source, float targetVolume, float duration = 0.1f, Action finishCallback = null)
    {
        if (source == null)
            return null;

        var instance = source.gameObject.GetComponent<FadeinSound>();
        if (instance != null)
            instance.Cancel();

        instance = source.gameObject.AddComponent<FadeinSound>();
        instance.BeginFadein(source, targetVolume, duration, finishCallback);
        return instance;
    }

    public void Cancel(bool setToTargetVolume = false)
    {
        iTween.StopByName(gameObject, TweenName);

        // With true the fade jumps to its end volume; with false the volume stays wherever the
        // tween left it.
        if (setToTargetVolume)
            m_source.volume = m_targetVolume;

        Destroy(this);
    }

    private void BeginFadein(AudioSource source, float targetVolume, float duration, Action finishCallback)
    {
        m_id = ++s_sid;
        m_source = source;
        m_targetVolume = targetVolume;
        m_duration = duration;
        m_finishCallback = finishCallback;

        m_source.volume = 0;

        iTween.ValueTo(gameObject, iTween.Hash(
            "name", TweenName,
            "from", 0,
            "to", targetVolume,
            "time", duration,
            "onupdate", "UpdateFadein",
            "oncomplete", "OnFadeinCompleted"
        ));
    }

    // following are iTween callbacks, should not change their names

    private void UpdateFadein(float val)
    {
        m_source.volume = val;
    }

    private void OnFadeinCompleted()
    {
        Invoke("InovkedCallback", 0);
    }

    private void InovkedCallback()
    {
        if (m_finishCallback != null)
            m_finishCallback();

        Destroy(this);
    }
}
