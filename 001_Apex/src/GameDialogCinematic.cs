/*
 * Plays a movie, then runs a callback. On iOS and Android the movie plays full screen and a
 * coroutine then invokes the callback; elsewhere no movie plays and the callback runs after one
 * second. The dialog does not close itself; closing is left to whoever handles the callback.
 */
using System;
using System.Collections;
using UnityEngine;

public class UICinematicInfo
{
    public string path;
    public Action callback;
}

public class GameDialogCinematic : MonoBehaviour, IGameDialog
{
    private UICinematicInfo m_info;

    private void Play()
    {
        if (m_info == null)
        {
            return;
        }

        if (Application.platform == RuntimePlatform.IPhonePlayer ||
            Application.platform == RuntimePlatform.Android)
        {
            Handheld.PlayFullScreenMovie(m_info.path, Color.black, FullScreenMovieControlMode.CancelOnInput);
            // Unity pauses while the full-screen movie plays, so this coroutine resumes after
            // playback ends.
            StartCoroutine("WaitForFullScreenMovieToComplete");
        }
        else
        {
            Invoke("DoCallback", 1f);
        }
    }

    private IEnumerator WaitForFullScreenMovieToComplete()
    {
        yield return new WaitForSeconds(0.1f);
        DoCallback();
    }

    private void DoCallback()
    {
        if (m_info == null || m_info.callback == null)
        {
            return;
        }

        m_info.callback();
    }

    public virtual bool OnOpen(object passby)
    {
        UICinematicInfo info = passby as UICinematicInfo;
        if (info == null)
        {
            Debug.LogError("Passby of dialog \"Cinematic\" should be UICinematicInfo");
            return false;
        }

        m_info = info;
        Play();

        return false;
    }

    public virtual bool OnClose()
    {
        return false;
    }
}
