/*
 * On start, plays the configured sound through SoundMgr, adding an AudioSource if none is set,
 * then removes itself.
 */
using UnityEngine;

public class OPlaySound : MonoBehaviour
{
    public string sound;
    public string variation;
    public AudioSource source;

    private void Start()
    {
        if (source == null)
            source = gameObject.AddComponent<AudioSource>();
        bool ok = SoundMgr.Play(sound, variation, source);
        Destroy(this);
    }
}
