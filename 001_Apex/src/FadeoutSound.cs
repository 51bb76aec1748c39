using UnityEngine;
using System;

// Like a Preset class that stores the volume (original volume), 
// but provides function for fadeout to 0, and restore the original volume
// After the sound is fadeout;
public class FadeoutSound : MonoBehaviour, IDisableObfuscation
{
	private static int s_sid = 0;
	private string TweenName { get { return "fadeout_" + m_id; } }
	
    private int m_id;
	
    private AudioSource m_source;
	
    private float m_duration;
	
    private Action m_finishCallback;

	// Used to persist the original volume, because we are going to change it
	private float m_originalVolume;
	
    private bool m_restoreVolume;
	
    /// <summary>
    /// Only one fade per source object: an existing FadeoutSound is cancelled first, so its volume
    /// is restored before the new fade records the original volume.
    /// </summary>
    public static FadeoutSound Begin(AudioSource source, float duration = 0.100f, bool restoreVolume = true, Action finishCallback = null)
	{
		if (source == null)
		{
			return null;
		}
		
        FadeoutSound old = source.gameObject.GetComponent<FadeoutSound>();
		
        if (old != null)
		{
			// Cancel stops the old tween by its own id-based name, so it cannot touch the tween of
			// the fade created just after it.
			old.Cancel();
		}
		

       	FadeoutSound fadeSoundObj = source.gameObject.AddComponent<FadeoutSound>();
		fadeSoundObj.BeginFadeout(source, duration, restoreVolume, finishCallback);
		return fadeSoundObj;
	}

	public void Cancel()
	{
		// Stopping by a per-instance name leaves any other iTween on the same object running.
		iTween.StopByName(gameObject, TweenName);
        
		if(m_restoreVolume)
		{
			m_source.volume = m_originalVolume;
		}
		// Destroying the component drops the finish callback, so a cancelled fade never calls it.
		Destroy(this);

	}
	
    void BeginFadeout(AudioSource source, float duration, bool restoreVolume, Action finishCallback)
	{
		// Each fade gets a fresh id so its tween name is unique, for example "fadeout_3" for the
		// third fade.
		m_id = ++s_sid;
		m_source = source;
		m_duration = duration;
		m_finishCallback = finishCallback;
		m_restoreVolume = restoreVolume;
		
        // The original volume is recored here, just for the restore later on
        m_originalVolume = source.volume;
		
		// iTween calls back by method name, so renaming UpdateFadeout or OnFadeoutCompleted
		// silently breaks the fade.
		iTween.ValueTo(gameObject, iTween.Hash(
			"name", TweenName, 
			"from", m_originalVolume,
			"to", 0,
			"time", duration,
			"onupdate", "UpdateFadeout",
			"oncomplete", "OnFadeoutCompleted"
		));
	}
	
    void UpdateFadeout(float val)
	{
		m_source.volume = val;
		
	}
	
    void OnFadeoutCompleted()
	{
		if (m_restoreVolume)
		{
			m_source.volume = m_originalVolume;
		}
		
		// The callback runs through Invoke with zero delay, so it happens outside the iTween
		// completion callback.
		Invoke("InovkedCallback", 0.0f);
    }
	
    void InovkedCallback()
	{
		if(m_finishCallback!=null)
		{
			m_finishCallback();
		}
		
		// Destroy if finished the job.
		Destroy(this);
	}
}
