/*
 * Shows a tutorial text message in one of three modes: wait for a tap, close itself after a timer,
 * or complete right away. UpdateAction calls SendText and acts on its result. In tap mode, a
 * full-screen mask and the text handler both route to OnTypingComplete, where the first tap
 * reveals the full text and a later tap closes it. In timer mode the action completes at once, and
 * a helper MonoBehaviour closes the text after the delay. ActiveTipSelf shows a text built with
 * the second constructor.
 */
using UnityEngine;
using System.Collections;

public class TActionText : TActionBasicText
{
    /// <summary>
    /// Lives on its own GameObject; it waits the given number of seconds, closes the owner's text
    /// and then destroys its GameObject.
    /// </summary>
    public class TipTextObject : MonoBehaviour
    {
        private TActionText m_owner;

        public TipTextObject()
        {
        }

        public void TickStart(TActionText owner, float time)
        {
            m_owner = owner;
            StartCoroutine(TimeTick(time));
        }

        private IEnumerator TimeTick(float time)
        {
            yield return new WaitForSeconds(time);

            if (null != m_owner)
            {
                m_owner.CloseText();
            }
            GameObject.DestroyImmediate(this.gameObject);
        }

        void Awake()
        {
            DontDestroyOnLoad(this);
        }
    }

    private GameObject tipObj;

    private bool m_waitTap = true;
    private float m_tipTime = -1.0f;

    public TActionText()
    {
    }

    public TActionText(string message, float tipTime, string portrait, UITutorialText.Position pos)
    {
        m_message = message;
        m_tipTime = tipTime;
        m_portrait = portrait;
        m_position = pos;
        m_style = UITutorialText.Style.TextWithPortrait;
        // A negative tip time means wait for a tap; -1 waits, 3 shows the text for three seconds,
        // and 0 completes at once without a timer.
        m_waitTap = tipTime < 0.0f;
		m_tapToContinue = m_waitTap;
    }

    public void ActiveTipSelf()
    {
        Initialize();
        UpdateAction();
    }

    public override void Execute()
    {
        m_portrait = TutorialUtility.RebuildFormat(m_portrait);
    }

    public override void UpdateAction()
    {
        switch (SendText())
        {
            case TutorialBasicTextResult.Success:
                if (m_waitTap)
                {
                    // Both the mask and the text handler call OnTypingComplete, so either one
                    // advances the step.
                    GameUI.FullScreenOpMask(OnTypingComplete);
                    GameUI.ClearTextHandler();
                    GameUI.SetTextHandler(OnTypingComplete);
                }
                else if (m_tipTime > 0.0f)
                {
                    TipTextObject obj = new GameObject("TipTimeController").AddComponent<TipTextObject>();
                    obj.TickStart(this, m_tipTime);
                    tipObj = obj.gameObject;
                    // The action completes now, before the text closes; the timer object closes
                    // the text later.
                    ActionComplete();
                }
                else
                {
                    ActionComplete();
                }
                break;
            case TutorialBasicTextResult.TextNoExist:
                ActionComplete();
                break;
            default:
                break;
        }
    }

    public override void OnEventTrigger(TutorialEventTrigger inTrigger)
    {
    }

    public override void LoadFrom(Spreadsheet ss, string tabName, int row)
    {
        base.LoadFrom(ss, tabName, row);
        
        if (string.IsNullOrEmpty(m_portrait))
        {
            m_style = UITutorialText.Style.Text;
        }
        else
        {
            m_style = UITutorialText.Style.TextWithPortrait;
        }

        // Tap waiting is on unless the value contains "N" after uppercasing; a missing cell reads
        // as "Yes".
        m_waitTap = !ss.GetValue(tabName, "Wait Tap", row, "Yes").ToUpper().Contains("N"); 
        m_tipTime = ss.GetFloat(tabName, "Tip Time", row, -1.0f);

		m_tapToContinue = m_waitTap;
    }

    public override TutorialAction MakeCopy()
    {
        TActionText copy = new TActionText();
        copy.m_waitTap = m_waitTap;
        copy.m_tipTime = m_tipTime;

        CopyTo(copy);
        return copy;
    }

    public void OnTypingComplete()
    {
        // A tap while the text is still being revealed only shows it in full; the next tap closes
        // it.
        if (!IsFullText)
        {
            FullText();
            return;
        }

        GameUI.DisableOpMask();
        CloseText();
        ActionComplete();
    }

    public override void Abort()
    {
        // Timed tips do not raise a mask in UpdateAction, so only the timer object and the text
        // are cleaned up.
        if (m_tipTime > 0.0f)
        {
            if (null != tipObj)
            {
                GameObject.DestroyImmediate(tipObj);
            }
            CloseText();
        }
        else
        {
            GameUI.DisableOpMask();
            CloseText();
        }
    }

    public override bool CancelableAfterEffect
    {
        get
        {
            return m_tipTime > 0.0f;
        }
    }
}
