/*
 * Shows a story line by revealing it one character at a time through a coroutine. An action line
 * and a tap button are held back until typing ends. A tap during typing sets m_finishTyping, so
 * the remaining characters appear without waiting. A tap after typing, or any screen tap, goes to
 * the StoryDialogMgr. SetMgr must come before typing finishes or a tap arrives, since those paths
 * call the manager directly.
 */
using UnityEngine;
using System.Collections;

public class StoryDialogHUD : MonoBehaviour
{
    private StoryDialogMgr m_mgr;
    
    public GameObject m_tapButton;
    
    public UILabel m_storyText;
    public UILabel m_actionText;
    
    public UISprite m_background;
    
    //------------------------------
    // For Typing
    
    private UILabel m_baseText;
    private string  m_storyTextDelayed     = "";
    private string  m_actionTextDelayed    = "";
    
    private bool    m_typing               = false;
    private bool    m_enableTap            = false;
    private bool    m_finishTyping         = false;
    private float   m_typeDelay            = 0.01f;

    public bool IsTyping
    {
        get { return m_typing; } 
    }
    
    public float Height
    {
        get { return m_background.height; }
    }
    
    void Awake()
    {
        // A hidden copy of the story label keeps the full target text; SetStoryText compares
        // against it and takes its font size from it.
        m_baseText = (UILabel)Instantiate(m_storyText);
        m_baseText.enabled = false;

        ClearTap();
    }
    
    public void Start()
    {
        
    }
    
    static public StoryDialogHUD GetInstance()
    {
        return null;
    }
    
    public void SetMgr(StoryDialogMgr inMgr)
    {
        m_mgr = inMgr;
    }
    
    public void Show()
    {
        NGUITools.SetActive(gameObject, true);
    }
    
    public void Hide()
    {
        NGUITools.SetActive(gameObject, false);
    }
    
    //-------------------------------
    //  Set/ Clear text
    public void SetStoryText(string inText)
    {
        // Repeating the current text is ignored, so typing is not restarted. An empty string only
        // clears the visible label.
        if(inText != m_baseText.text)
        {
            if(m_typing == true)
            {
                // Stops the running typing coroutine before a new one starts; this stops every
                // coroutine on the component.
                StopAllCoroutines();
            }

            m_storyText.text = string.Empty;
            
            if(inText.Length > 0)
            {
                m_baseText.text = inText;
                m_storyText.fontSize = m_baseText.fontSize;
                
                m_typing = true;
                m_finishTyping = false;
                
                m_storyTextDelayed = inText;
                StartCoroutine(TypeStoryText());
            }
            else if(m_typing == true)
            {
                OnTypingComplete();
            }
        }   // Otherwise, input as the same as currently text.
    }
    
    public void SetActionText(string inText)
    {
        // While typing, the action text is held back and OnTypingComplete shows it.
        if(m_typing == true)
        {
            m_actionTextDelayed = inText;
            m_actionText.text = string.Empty;
        }
        else
        {
            m_actionTextDelayed = string.Empty;
            m_actionText.text = inText;
        }
    }
    
    //-------------------
    //  Tap
    public void EnableTap()
    {
        m_enableTap = true;
        // While typing the button stays hidden; OnTypingComplete shows it if tap is still enabled
        // by then.
        if(m_typing == false)
        {
            m_tapButton.SetActive(true);
        }
    }
    
    public void ClearTap()
    {
        m_enableTap = false;
        m_tapButton.SetActive(false);
    }
        
    public void On_StoryTap()
    {
        // The first tap during typing only skips the animation; the next tap advances the dialog.
        if(m_typing == true)
        {
            m_finishTyping = true;
        }
        else
        {
            m_mgr.OnStoryDialogTap();
        }
    }
    
    public void On_StoryScreenTap()
    {
        m_mgr.OnStoryDialogTap();
    }
    //-------------------------------
    //  Type the story text
    IEnumerator TypeStoryText()
    {
        char[] charAry = m_storyTextDelayed.ToCharArray();
        
        // Every character is still appended one by one. Once m_finishTyping is set the loop stops
        // waiting, so the rest appears in the same frame.
        foreach(char myChar in charAry)
        {
            m_storyText.text += myChar;
            
            if(m_finishTyping == false)
            {
                // WaitForSeconds resumes no earlier than the next frame, so each character takes
                // at least one frame.
                yield return new WaitForSeconds(m_typeDelay);
            }
        }
        
        OnTypingComplete();
    }
    
    /// <summary>
    /// Clears the typing flag, releases any held action text and the tap button, then tells the
    /// manager.
    /// </summary>
    public void OnTypingComplete()
    {
        m_typing = false;
        
        if(m_actionTextDelayed.Length > 0)
        {
            m_actionText.text = m_actionTextDelayed;
            m_actionTextDelayed = string.Empty;
        }
        
        if(m_enableTap == true)
        {
            m_tapButton.SetActive(true);
        }
        
        m_mgr.OnTypingComplete();
    }
}
