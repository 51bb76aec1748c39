/*
 * Runs a tutorial step that waits until a named button is present with an enabled collider of
 * non-zero size, then shows the step's text, a looping tap effect and a masked area with an arrow
 * around it, and finishes when that button is pressed. Execute clears the required flag and raises
 * a full-screen mask. UpdateAction polls on each call: first it waits for the button, and
 * afterwards it keeps the tap effect and mask centred on it. OnButtonActivation ends the step
 * through Abort and ActionComplete, and subclasses can set m_button before calling Execute.
 */
using UnityEngine;

public class TActionRequireButton : TActionBasicText
{
    protected string m_button;
    protected UITutorialArrow.ArrowType m_arrowType;

    public TActionRequireButton()
    {
        m_button = string.Empty;
        m_endUpdate = false;
    }

    public override void Execute()
    {
        required = false;
        // The stored name is passed through TutorialUtility.RebuildFormat each time Execute runs,
        // so the lookups in UpdateAction use the rebuilt name.
        m_button = TutorialUtility.RebuildFormat(m_button);

		GameUI.FullScreenOpMask(CheckForBlockedButton);
    }

    public override TutorialAction MakeCopy()
    {
        TActionRequireButton copy = new TActionRequireButton();
        copy.m_button = m_button;
        copy.m_arrowType = m_arrowType;

        CopyTo(copy);

        return copy;
    }

    public override void LoadFrom(Spreadsheet ss, string tabName, int row)
    {
        base.LoadFrom(ss, tabName, row);
        
        m_button = ss.GetValue(tabName, "Button Type", row, string.Empty);
        m_arrowType = UITutorialArrow.ArrowType.None;
        // The first matching substring wins, checked in the order up, down, left, right; for
        // example "Upper-Left" lowercases to "upper-left" and becomes Up because it contains "u",
        // while text with no match keeps None.
        string directionStr = ss.GetValue(tabName, "Arrow Direction", row, string.Empty).ToLower();
        if (directionStr.Contains("u"))
        {
            m_arrowType = UITutorialArrow.ArrowType.Up;
        } 
        else if (directionStr.Contains("d"))
        {
            m_arrowType = UITutorialArrow.ArrowType.Down;
        }
        else if (directionStr.Contains("le"))
        {
            m_arrowType = UITutorialArrow.ArrowType.Left;
        }
        else if (directionStr.Contains("ri"))
        {
            m_arrowType = UITutorialArrow.ArrowType.Right;
        }

        if (string.IsNullOrEmpty(m_portrait))
        {
            m_style = UITutorialText.Style.Text;
        }
        else
        {
            m_style = UITutorialText.Style.TextWithPortrait;
        }
    }

    public override void UpdateAction()
    {
        if (Complete || m_endUpdate)
            return;

        if (required)
        {
            GameButton btn = ButtonMgr.Instance.GetButton(m_button);
            if (null != btn)
            {
                Vector3 pos = btn.Bounds.center;
                if (null != m_tapEffect)
                {
                    m_tapEffect.transform.localPosition = pos;
                }
                GameUI.BasicUpdateOpMaskPos(pos);
            }
        }
        else
        {
            GameButton btn = ButtonMgr.Instance.GetButton(m_button);
            if (null != btn)
            {
                Collider collider = btn.GetComponent<Collider>();
                if (null != collider && collider.enabled)
                {
                    if(collider.bounds.size != Vector3.zero)
                    {
                        SendText();
                        m_tapEffect = TutorialUtility.CreateLoopTapEffect(btn.Bounds.center);
                        // When the sheet gave no direction (None), the button's own
                        // indicatorArrowDirection is used for the arrow.
                        GameUI.EnableOpMask(btn.RequireBounds, (m_arrowType == UITutorialArrow.ArrowType.None ? btn.indicatorArrowDirection : m_arrowType));
                        ButtonMgr.Instance.AddButtonListener(OnButtonActivation);
                        // From here on UpdateAction takes the other branch and moves the tap
                        // effect and mask to the button's current bounds centre on every call.
                        required = true;
                    }
                }
            }
        }
    }

    private bool required;
    private GameObject m_tapEffect;
    private bool m_endUpdate;

    public override void OnEventTrigger(TutorialEventTrigger inTrigger)
    {
    }

    /// <summary>
    /// ButtonMgr calls this for each button activation while the listener is registered; presses of
    /// any other button are ignored.
    /// </summary>
    public void OnButtonActivation(string btnName)
    {
        if (m_button != btnName)
        {
            return;
        }

        Abort();
        ActionComplete();
    }

    public override void Abort()
    {
        // Setting m_endUpdate makes UpdateAction return at once, even if the base has not yet
        // marked the action complete.
        m_endUpdate = true;
        TutorialUtility.EndTapEffect(m_tapEffect);
        ButtonMgr.Instance.RemoveButtonListener(OnButtonActivation);
        GameUI.DisableOpMask();
		CloseText();

        if (null != CityCamera.Instance)
        {
            CityCamera.Instance.CancelForceCamera();
        }
    }
}
