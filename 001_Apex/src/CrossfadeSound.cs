/*
 * Switches an AudioSource to a new looping sound by fading out what is playing while a second
 * source on the same object fades in. When the source is idle it is reused directly and only the
 * fade in runs. The component tracks its FadeoutSound and FadeinSound, destroys the old source
 * once its fade out ends, and removes itself through a zero-delay Invoke after both fades finish,
 * or at once when cancelled. Callers should switch to FadeinSource afterwards, since the old
 * source may be destroyed.
 */
using UnityEngine;
using System;

public class CrossfadeSound : MonoBehaviour, IDisableObfuscation
{
    private FadeoutSound m_fadeout = null;
    private FadeinSound m_fadein = null;

    private AudioSource m_fadeoutSource = null;
    private AudioSource m_fadeinSource = null;

    public AudioSource FadeinSource
    {
        get { return m_fadeinSource; }
    }

    public static CrossfadeSound Begin(AudioSource source, string newSound, float targetVolume, float duration = 0.1f, Action finishCallback = null)
    {
        if (source == null)
            return null;

        // Adds a new component on each call without looking for an existing one.
        CrossfadeSound instance = source.gameObject.AddComponent<CrossfadeSound>();
        instance.BeginCrossfade(source, newSound, targetVolume, duration, finishCallback);
        return instance;
    }

    public void Cancel()
    {
        // stop tween
        iTween.Stop(gameObject);

        // destory if active
        if (m_fadeout != null)
        {
            m_fadeout.Cancel();
            m_fadeout = null;
        }

        // destory if active
        if (m_fadein != null)
        {
            m_fadein.Cancel(false);
            m_fadein = null;
        }

        DestroyFadeoutSource();

        // destroy this component
        Destroy(this);
    }

    private void BeginCrossfade(AudioSource source, string newSound, float targetVolume, float duration, Action finishCallback)
    {
        // fadeout current and prepare clone
        var sndInfo = SoundMgr.Get(newSound, false);
        if (sndInfo == null)
        {
            // if no new sound, finish earlier
            Destroy(this);
            return;
        }

        // store it for release
        m_fadeoutSource = source;

        AudioSource source1 = null; // this will be faded in later
        // A playing source keeps its clip while it fades, so the new sound needs its own cloned
        // source.
        if (source.isPlaying)
        {
            m_fadeout = FadeoutSound.Begin(source, duration, false, OnFadeoutFinished);

            // prepare to crossfade
            source1 = CloneAudioSource(source);
        }
        else
        {
            // not playing, using it as fadein's source
            source1 = source;
        }

        // fade in. copy to remove volume multiplication
        var fadeinVolume = sndInfo.volume;
        // don't delay
        SoundMgr.Play(newSound, source1, true, 0, 1, 0);
        // FadeinSound sets the source to 0 first, then tweens up to the sound info's volume over
        // the same duration as the fade out.
        m_fadein = FadeinSound.Begin(source1, fadeinVolume, duration, OnFadeinFinished);

        m_fadeinSource = source1;
    }

    private AudioSource CloneAudioSource(AudioSource copySource)
    {
        // Added to the same object, so the clone shares the original's position.
        var newSource = copySource.gameObject.AddComponent<AudioSource>();
        newSource.priority = copySource.priority;
        newSource.rolloffMode = copySource.rolloffMode;
        newSource.maxDistance = copySource.maxDistance;
        newSource.outputAudioMixerGroup = copySource.outputAudioMixerGroup;
        newSource.loop = copySource.loop;
        newSource.volume = copySource.volume;
        newSource.pitch = copySource.pitch;
        return newSource;
    }

    private void OnFadeoutFinished()
    {
        m_fadeout = null;

        DestroyFadeoutSource();
        CheckForAllFinished();
    }

    private void OnFadeinFinished()
    {
        m_fadein = null;

        CheckForAllFinished();
    }

    private void CheckForAllFinished()
    {
        // Waits for both fades; the order in which they finish does not matter.
        if (m_fadein != null || m_fadeout != null)
            return;

        // do a delayed callback, Like Same frame destroy issue
        Invoke("InovkedCallback", 0);
    }

    private void InovkedCallback()
    {
        // done
        Destroy(this);
    }

    private void DestroyFadeoutSource()
    {
        // With a reused source there is only one AudioSource, and it carries the new sound, so it
        // must not be destroyed.
        if (m_fadeoutSource != null && m_fadeinSource != null && m_fadeoutSource != m_fadeinSource)
        {
            Destroy(m_fadeoutSource);
            m_fadeoutSource = null;
        }
    }
}
