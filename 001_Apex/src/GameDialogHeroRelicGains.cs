/*
 * Shows a hero's icon, name and stars, plus relic-stone progress for locked heroes, then fades out
 * and closes itself. OnOpen stores the info, fills the widgets and sets the panel to alpha 0.
 * OnEnable plays the panel's tween forward and schedules DelayToCloseDialog after
 * S_CLOSE_DELAY_TIME seconds; that method plays the tween back and closes half a second later.
 * Tapping the mask background closes the dialog at once and cancels both pending calls.
 */
using UnityEngine;

public class GameDialogHeroRelicGains : MonoBehaviour, IGameDialog
{
    public StarRating starRating;
    public UILabel labelName;
    public UITexture heroIcon;
    public UIProgressBar relicProgressBar;
    public UILabel relicCurrent;
    public UILabel relicMax;
    public Transform maskBg;
    public UIPanel targetPanel;
    public Transform rootTran;
    public float S_CLOSE_DELAY_TIME=2.0f;

    private UIHeroCouncilInfo m_info;

    #region IGameDialog

    void Awake()
    {
        if (maskBg != null)
        {
            // Adds a click trigger to the mask if it has none, so a tap anywhere on the mask
            // closes the dialog.
            UIEventTrigger trigger = NGUITools.AddMissingComponent<UIEventTrigger>(maskBg.gameObject);
            EventDelegate.Add(trigger.onClick, HandleBtnCloseClick);
        }
    }
    void HandleBtnCloseClick()
    {
        if (IsInvoking("HandleBtnCloseClick"))
        {
            CancelInvoke("HandleBtnCloseClick");
        }
        if (IsInvoking("DelayToCloseDialog"))
        {
            CancelInvoke("DelayToCloseDialog");
        }       

        GameUI.CloseDialog("HeroRelicGains");
    }

    void SetContent()
    {
        if (m_info == null)
        {
            return;
        }

        if (heroIcon != null)
        {
            UIUtility.SetTexture(heroIcon, m_info.icon);
        }

        if (labelName != null)
        {
            labelName.text = UIUtility.GetLocal(m_info.name);
        }

        if (starRating != null)
        {
            starRating.SetStars(m_info.starRating);
        }
        UIHeroCouncilInfoLocked infoLock = m_info as UIHeroCouncilInfoLocked;
        // Only locked heroes have stone counts, so unlocked heroes skip the progress widgets.
        if (infoLock == null)
        {
            return;
        }

        // A zero requirement is skipped to avoid dividing by zero. For example, 3 of 10 stones
        // gives a bar value of 0.3.
        if (relicProgressBar != null && infoLock.stoneRequired > 0)
        {
            relicProgressBar.value = (float)infoLock.stoneCurrent / (float)infoLock.stoneRequired;
        }
        if (relicCurrent != null)
        {
            relicCurrent.text = infoLock.stoneCurrent.ToString();
        }
        if (relicMax != null)
        {
            relicMax.text = infoLock.stoneRequired.ToString();
        }     
    }
    void OnEnable()
    {
        if (targetPanel != null)
        {
            UIUtility.PlayTweener(targetPanel.gameObject,true);
        }
        Invoke("DelayToCloseDialog", S_CLOSE_DELAY_TIME);
    }
    void DelayToCloseDialog()
    {
        if (targetPanel != null)
        {
            // Sets the panel to full opacity before the reverse tween starts.
            targetPanel.alpha = 1f;
            UIUtility.PlayTweener(targetPanel.gameObject,false);
        }
        // The close runs half a second after the reverse tween starts.
        Invoke("HandleBtnCloseClick", 0.5f);
    }
    public bool OnOpen(object passby)
    {
        UIHeroCouncilInfo info = passby as UIHeroCouncilInfo;
        if (info == null)
        {
            Debug.LogError("Passby of dialog \"HeroRelicGains\" should be UIHeroCouncilInfo");
            return false;
        }

        m_info = info;
        SetContent();

        targetPanel.alpha = 0f;

        return false;
    }

    public bool OnClose()
    {
        return false;
    }

    #endregion
}
