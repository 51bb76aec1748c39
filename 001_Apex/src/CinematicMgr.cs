using UnityEngine;

/// <summary>
/// This class manages the cinematic playback sequence for scripted video portions.
/// Attached to a game object in the scene.
/// </summary>
public class CinematicMgr : MonoBehaviour
{
	public delegate void CinematicCompleteCB();

	CinematicCompleteCB m_completeCB;

	bool m_isPlaying;

    private static CinematicMgr s_instance;

	/// <summary>
	/// Gets the instance.
	/// </summary>
	/// <value>The instance.</value>
	public static CinematicMgr Instance
	{
		get
		{
			if(s_instance == null)
			{
                s_instance = new GameObject("_CinematicMgr").AddComponent<CinematicMgr>();
			}

			return s_instance;
		}
	}

    private void Awake()
    {
        DontDestroyOnLoad(this);
    }

	/// <summary>
	/// Determines whether this instance is playing.
	/// </summary>
	/// <returns><c>true</c> if this instance is playing; otherwise, <c>false</c>.</returns>
	public bool IsPlaying
	{
		get
		{
			return m_isPlaying;
		}
	}

    /// <summary>
    /// Appends "usm" without a dot, so the path passed in is expected to end with one.
    /// </summary>
    string AppendCinematicExtension(string path)
    {
        path = path + "usm";
        return path;
    }

    /// <summary>
    /// Full URLs starting with "http:" are kept; others are prefixed with the asset server and get
    /// ".usm" if absent.
    /// </summary>
    string BuildCinematicUrl(string path)
    {
        string result = null;
        if (path.StartsWith("http:"))
        {
            result = path;
        }
        else
        {
            result = GameCore.Instance.AssetServer + path;
        }
        if (!result.EndsWith(".usm"))
            result += ".usm";
        return result;
    }

	/// <summary>
	/// Plays the cinematic.
	/// </summary>
	/// <returns><c>true</c>, if cinematic was played, <c>false</c> otherwise.</returns>
	/// <param name="inLocation">In location. Path to cinematic file</param>
	/// <param name="inCallback">In callback. Methond to call after cinematic completed</param>
	public bool PlayCinematic(string inLocation, CinematicCompleteCB inCallback = null)
	{
		// Only one cinematic at a time; a second request returns false and its callback is never
		// kept.
		if( m_isPlaying )
		{
			return false;
		}

		UICinematicInfo info = new UICinematicInfo();

		info.path = AppendCinematicExtension(inLocation);

		info.callback = OnCinematicComplete;

		GameUI.OpenDialog("UICinematicPlayer", info);

		// Stored after opening the dialog, so a player that completed synchronously would see the
		// previous callback.
		m_completeCB = inCallback;

		m_isPlaying = true;

		return true;
	}

	/// <summary>
	/// Raises the cinematic complete event.
	/// </summary>
	void OnCinematicComplete()
	{
		// Cleared before the callback so the callback can start another cinematic.
		m_isPlaying = false;
		GameUI.CloseDialog("UICinematicPlayer");
		if (m_completeCB != null)
		{
			m_completeCB();
		}
	}

	/// <summary>
	/// Raises the skip event.
	/// </summary>
	public void OnSkip()
	{
		OnCinematicComplete();
	}
}
