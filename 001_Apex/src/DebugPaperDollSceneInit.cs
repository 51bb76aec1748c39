using UnityEngine;

/// <summary>
/// Waits in Update until GameCore reports ready, then switches to the paper doll screen exactly
/// once.
/// </summary>
public class DebugPaperDollSceneInit : MonoBehaviour
{
    private bool m_initialized;

	// Use this for initialization
	void Start ()
	{
	    
	}
	
	// Update is called once per frame
	void Update ()
	{
        if (!m_initialized)
        {
            if (GameCore.Instance.IsReady)
            {
                GameUI.SwitchScreen(ScreenFactory.s_paperdollScreen, true);
                m_initialized = true;
            }
        }
	}
}
