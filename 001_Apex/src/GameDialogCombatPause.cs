/*
 * Pause menu for combat. While the dialog is enabled the game core is paused, and disabling it
 * resumes play, so any route that hides the dialog resumes the game. Resume closes it. Retreat
 * opens a confirmation panel whose Continue closes the dialog and whose Confirm asks the combat
 * provider to retreat. OnOpen takes that provider, enables Retreat from CanRetreat, and picks PvP
 * or normal wording for the confirmation.
 */
using UnityEngine;

public class GameDialogCombatPause : MonoBehaviour, IGameDialog
{
    private const string DIALOG_NAME = "CombatPause";

    public UIButton buttonResume;
    public UIButton buttonRetreat;

    public UIButton buttonConfirm;
    public UIButton buttonContinue;

    public UILabel title;
    public UILabel content;

    public Transform panelConfirm;

    private ICombatInfoProvider m_info;

    private void Awake()
    {
        UIScreenBlur.Init(gameObject);
    }

    private void Start()
    {
        if (buttonResume != null)
        {
            EventDelegate.Add(buttonResume.onClick, HandleOnButtonResumeClick);
        }
        if (buttonRetreat != null)
        {
            EventDelegate.Add(buttonRetreat.onClick, HandleOnButtonRetreatClick);
        }
        if (buttonConfirm != null)
        {
            EventDelegate.Add(buttonConfirm.onClick, HandleOnButtonConfirmClick);
        }
        if (buttonContinue != null)
        {
            EventDelegate.Add(buttonContinue.onClick, HandleOnButtonContinueClick);
        }
    }

    private void OnEnable()
    {
        // Pause game core when dialog is visible
        GameCore.Pause();
    }

    private void OnDisable()
    {
        // Resume game core when dialog is invisible
        GameCore.Resume();
    }

    private void HandleOnButtonResumeClick()
    {
        GameUI.CloseDialog(DIALOG_NAME);
    }

    private void HandleOnButtonRetreatClick()
    {
        if (panelConfirm != null)
        {
            NGUITools.SetActive(panelConfirm.gameObject, true);
        }
    }

    private void HandleOnButtonContinueClick()
    {
        if (panelConfirm != null)
        {
            // The confirm panel is hidden before closing, so it isn't already showing when the
            // dialog next opens.
            NGUITools.SetActive(panelConfirm.gameObject, false);
        }

        GameUI.CloseDialog(DIALOG_NAME);
    }
    
    private void HandleOnButtonConfirmClick()
    {
        if (m_info == null)
        {
            // Without a provider, confirming does nothing.
            return;
        }

        // The dialog closes only if Retreat returns true; otherwise the confirm panel stays up.
        if (m_info.Retreat())
        {
            NGUITools.SetActive(panelConfirm.gameObject, false);
            GameUI.CloseDialog(DIALOG_NAME);
        }
    }

    public virtual bool OnOpen(object passby)
    {
        // The cast result is assigned directly, so a wrong passby leaves m_info null and Confirm
        // does nothing.
        m_info = passby as ICombatInfoProvider;
        if (m_info == null)
        {
            Debug.LogError("Passby of dialog \"CombatPause\" should be ICombatInfoProvider");
            return false;
        }

        if (buttonRetreat != null)
        {
            buttonRetreat.isEnabled = m_info.CanRetreat;
        }

        if (title != null)
        {
            title.text = m_info.isPvP ? UIUtility.GetLocal("PVP/RETREAT_TITLE") : UIUtility.GetLocal("BATTLE_PAUSE_RETREAT_DLG_TITLE");
        }
        if (content != null)
        {
            content.text = m_info.isPvP ? UIUtility.GetLocal("PVP/RETREAT_MESSAGE") : UIUtility.GetLocal("BATTLE_PAUSE_RETREAT_DLG_MESSAGE");
        }
        return false;
    }

    public virtual bool OnClose()
    {
        return false;
    }
}
