/*
 * Keeps one scene-surviving story dialog manager that holds a story text and an action text and
 * pushes them to a StoryDialogHUD found in the scene. The HUD is shown when either text becomes
 * non-empty and hidden when both are empty. Tap and typing-complete events come back from the HUD
 * through OnStoryDialogTap and OnTypingComplete, which run the callbacks stored by SetTap and
 * SetStoryText. Instance creates the manager's GameObject on first access.
 */
using UnityEngine;

public class StoryDialogMgr : MonoBehaviour {
    public delegate void StoryDialogTapCB();
    public delegate void TypingCompleteCB();

    private StoryDialogTapCB m_tapCallback;
    private TypingCompleteCB m_typingCompleteCB;
    private StoryDialogHUD m_dialogHUD;
    private bool m_active;

    private string m_storyText = string.Empty;
    private string m_actionText = string.Empty;

    static private StoryDialogMgr s_instance;

    public bool IsDialogShown {
        get {
            return m_active;
        }
    }

    static public StoryDialogMgr Instance {
        get {
            if (s_instance == null) {
                // AddComponent runs Awake right away, so the HUD lookup has been made before
                // Instance returns the new manager.
                s_instance = new GameObject("StoryDialogMgr").AddComponent<StoryDialogMgr>();
            }
            return s_instance;
        }
    }

    // Use this for initialization
    void Awake () {
        // The HUD is looked up only once, here, so a HUD that appears later is not linked.
        DontDestroyOnLoad(this);

        m_dialogHUD = FindObjectOfType<StoryDialogHUD>();
        if (m_dialogHUD != null) {
            m_dialogHUD.SetMgr(this);
        }
    }

    void Start() {
    }
	
    // Update is called once per frame
    void Update() {
	}

    public void SetStoryText(string inText, TypingCompleteCB typingCompleteCB) {
        m_storyText = inText;
        m_typingCompleteCB = typingCompleteCB;
        UpdateHUD();
    }
    public void SetActionText(string inText) {
        m_actionText = inText;
        UpdateHUD();
    }
    public void SetTap(string inText, StoryDialogTapCB tapCB) {
        m_actionText = inText;
        m_tapCallback = tapCB;
        m_dialogHUD.EnableTap();
        // While the HUD is still typing, the new action text is only stored; OnTypingComplete
        // later calls UpdateHUD, so the text appears after typing ends.
        if (!m_dialogHUD.IsTyping) {
            UpdateHUD();
        }
    }
    public void ClearTap() {
        m_tapCallback = null;
        m_dialogHUD.ClearTap();
    }
    public void ClearAllText() {
        m_storyText = string.Empty;
        m_actionText = string.Empty;
        UpdateHUD();
    }
    private void UpdateHUD() {
        // Show and Hide run only on transitions: while inactive, story "" with action "Tap" shows
        // the HUD, and clearing both hides it. While active, both texts are re-sent on every call.
        if (!m_active && (m_storyText.Length > 0 || m_actionText.Length > 0)) {
            m_active = true;
            m_dialogHUD.Show();
        } else if (m_active && m_storyText.Length == 0 && m_actionText.Length == 0) {
            m_active = false;
            m_dialogHUD.Hide();
        }

        if (m_active) {
            m_dialogHUD.SetStoryText(m_storyText);
            m_dialogHUD.SetActionText(m_actionText);
        }
    }
    public void OnStoryDialogTap() {
        if (m_tapCallback != null) {
            m_tapCallback();
        }
    }
    public void OnTypingComplete() {
        // Refreshing first makes any action text held back by SetTap visible before the callback
        // runs.
        UpdateHUD();
        if (m_typingCompleteCB != null) {
            m_typingCompleteCB();
        }
    }
    public float GetHudHeight() {
        if (m_dialogHUD != null) {
            return m_dialogHUD.Height;
        }
        // Returning 0 with no HUD means watchers shift by nothing.
        return 0f;
    }
}
