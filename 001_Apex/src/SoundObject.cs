/*
 * Wraps an AudioSource that SoundMgr configures for sourceType, adding the source itself when none
 * is assigned and destroying only that self-added one on teardown. Awake initializes ResourceMgr
 * and SoundMgr before Start sets up the source, so a subclass can change sourceType before calling
 * base.Start.
 */
using UnityEngine;

public class SoundObject : MonoBehaviour
{
    public AudioSource source;
    public string sourceType;

    /// <summary>
    /// Set only when Start added the AudioSource, so OnDestroy leaves an externally assigned source
    /// alone.
    /// </summary>
    bool m_sourceCreated;

	void Awake ()
    {
        ResourceMgr.StandAloneInitialize();
        SoundMgr.Initialize();
    }

    protected virtual void Start()
    {
        if (source == null)
        {
            source = gameObject.AddComponent<AudioSource>();
            m_sourceCreated = true;
        }

        bool success = SoundMgr.SetupAudioSource(source, sourceType);
    }

    protected virtual void OnDestroy()
    {
        if (m_sourceCreated)
        {
            Destroy(source);
            source = null;
        }
    }

    public bool Play(string sound, bool loop = false)
    {
        if (source == null)
        {
            return false;
        }
        return SoundMgr.Play(sound, source, loop);
    }

    public bool PlayRandom(string variationType, bool loop = false)
    {
        return SoundMgr.PlayRandom(variationType, source, loop);
    }

    public void Stop()
    {
        if (source == null)
        {
            return;
        }
        source.Stop();
        source.clip = null;
    }
}
