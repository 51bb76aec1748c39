/*
 * Plays one named effect through FXMgr from two IMGUI buttons and tracks it until it finishes.
 * PlayFX starts the effect only when none is active, and keeps it only if it carries an
 * FXAnimCtrl. In looping mode, Update counts time up to m_runTime, asks the controller to end, and
 * then waits for its Done flag. In non-looping mode, Update waits until the controller has been
 * destroyed. Reset stops the controller early, and each path ends in ClearFX, which re-arms
 * PlayFX.
 */
using UnityEngine;

public class FXTestPlayer : MonoBehaviour {
    /// <summary>
    /// Chooses between the two completion paths in Update: timed end then Done, or waiting for the
    /// controller to be destroyed.
    /// </summary>
    public bool m_looping = false;
    public float m_runTime;
    public string m_fxName;
    IFXInstance m_fx;
    FXAnimCtrl m_animCtrl;
    float m_elapsedTime;
    bool m_active;
    /// <summary>
    /// Set after EndFX has been called, so that EndFX is requested only once and Update then polls
    /// Done instead.
    /// </summary>
    bool m_waitingForEnd;
    float m_buttonWidthBig = 90;
    float m_buttonHeight = 18;
    float m_buttonHSpacing = 10;
    float m_buttonVSpacing = 2;
    float m_buttonVMargin = 30;
    void Start()
    {
        
        m_active = false;
        m_waitingForEnd = false;
    }
    void Update()
    {
        if(m_active)
        {
            if (m_looping && !m_waitingForEnd)
            {
                m_elapsedTime += Time.deltaTime;
                if (m_elapsedTime >= m_runTime)
                {
                    m_animCtrl.EndFX();
                    m_waitingForEnd = true;
                    Debug.Log("[FXTester] " + m_fxName + " is waiting to end");
                }
            }
        }
        // Runs in the same frame as the EndFX call, so Done may already be true on that first
        // check.
        if(m_active && m_looping && m_waitingForEnd)
        {
            if (m_animCtrl.Done)
            {
                Debug.Log("[FXTester] " + m_fxName + " is done");
                ClearFX();
            }
        }
        if(m_active && !m_looping)
        {
            // Unity's overloaded equality makes this true once the FXAnimCtrl component has been
            // destroyed, which is how a one-shot effect signals its end.
            if(m_animCtrl == null)
            {
                Debug.Log("[FXTester] " + m_fxName + " is done");
                ClearFX();
            }
        }
    }
    
    void OnGUI()
    {
        // Buttons stack vertically at x=10. PlayFX is at y=60 (2 × 30), and Reset is 18 + 2 lower,
        // at y=80.
        Rect r = new Rect(m_buttonHSpacing, 2 * m_buttonVMargin, m_buttonWidthBig, m_buttonHeight);
        if (GUI.Button(r, "PlayFX"))
        {
            PlayFX();
        }
        r.y += m_buttonVSpacing + m_buttonHeight;
        if(GUI.Button(r, "Reset"))
        {
            Reset();
        }
        r.y += m_buttonVSpacing + m_buttonHeight;
    }
    public void PlayFX()
    {
        // Only one effect is tracked at a time, so clicks are ignored until the current one
        // clears.
        if (m_active)
            return;
        if (!string.IsNullOrEmpty(m_fxName))
        {
            Debug.Log("Attempt to run: " + m_fxName);
            m_fx = FXMgr.PlayFX(m_fxName, gameObject.transform, Vector3.zero, default(Quaternion));
            if (m_fx != null)
            {
                // Puts the effect on this tester's layer so that it renders with the same cameras.
                NGUITools.SetLayer(m_fx.GameObject, gameObject.layer);
                m_animCtrl = m_fx.GameObject.GetComponent<FXAnimCtrl>();
                if (m_animCtrl == null)
                {
                    Debug.LogError("Run FX with no animctrl found:" + m_fxName);
                    // An effect without a controller could never report completion, so it is
                    // stopped at once and m_active stays false.
                    FXMgr.StopFX(m_fx);
                }
                else
                {
                    m_active = true;
                }
            }
        }
    }
    void Reset()
    {
        if(m_animCtrl != null)
        {
            m_animCtrl.Stop();
            m_animCtrl = null;
        }
        ClearFX();
    }
    void ClearFX()
    {
        m_active = false;
        m_waitingForEnd = false;
        m_animCtrl = null;
        m_fx = null;
        m_elapsedTime = 0;
    }
}
