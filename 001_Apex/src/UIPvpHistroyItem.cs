/*
 * Shows one entry of the PvP battle history from the side of the entry's own player: the
 * opponent's details, the time since the battle, the rating change, and victory or defeat. Buttons
 * forward the stored UIReplayInfo to the callbacks it carries, so clicks do nothing until
 * SetContent has run. The revenge button is visible only when the entry's player defended.
 */
using UnityEngine;

public class UIPvpHistroyItem : MonoBehaviour
{
    public UILabel labelName;
    public UILabel labelLevel;
    public UILabel passTimeValue;
    public Transform icon;
    public Transform victoryRoot;
    public UILabel addRatingValue;
    public Transform defeatRoot;
    public UILabel deRatingValue;
    public UILabel labelPower;
    public UIButton btnReplay;
    public UIButton btnShare;
    public UIButton btnRevenge;

    UIReplayInfo m_info;

    void Awake()
    {
        if (btnReplay != null)
        {
            EventDelegate.Add(btnReplay.onClick, HandleBtnReplayClick);
        }

        if (btnShare != null)
        {
            EventDelegate.Add(btnShare.onClick, HandleBtnShareClick);
        }

        if (btnRevenge != null)
        {
            EventDelegate.Add(btnRevenge.onClick, HandleBtnRevengeClick);
        }
    }

    void HandleBtnReplayClick()
    {
        if (m_info == null || m_info.replayCallback == null)
        {
            return;
        }

        // Does nothing until SetContent has stored info that has a callback.
        m_info.replayCallback(m_info);
    }

    void HandleBtnShareClick()
    {
        if (m_info == null || m_info.shareCallback == null)
        {
            return;
        }

        m_info.shareCallback(m_info);
    }

    void HandleBtnRevengeClick()
    {
        if (m_info == null || m_info.revengeCallback == null)
        {
            return;
        }

        // Checked here as well as through the disabled button, so a revenged entry never calls the
        // callback.
        if (m_info.hasBeenRevenged)
        {
            return;
        }

        m_info.revengeCallback(m_info);
    }

    void HandleBtnStatsClick()
    {
        if (m_info == null || m_info.statsCallback == null)
        {
            return;
        }

        m_info.statsCallback(m_info);
    }

    public void SetContent(UIReplayInfo itemInfo)
    {
        if (itemInfo == null)
        {
            return;
        }

        m_info = itemInfo;

        bool isDefender = itemInfo.isDefender;
        // Shows the other side: the attacker if the entry's player defended, the defender
        // otherwise.
        UIReplayPlayerInfo target = isDefender ? itemInfo.attacker : itemInfo.defender;

        if (labelName != null)
        {
            labelName.text = target.name;
        }

        if (labelLevel != null)
        {
            labelLevel.text = "Lv " + target.level;
        }

        if (icon != null)
        {
            UIUtility.SetImage(icon, target.icon);
        }

        if (labelPower != null)
        {
            labelPower.text = target.power.ToString();
        }

        if (passTimeValue != null)
        {
            // Converts milliseconds to whole seconds: a battle that ended 90,500 ms ago gives 90.
            long duration = (OUtility.NowMilliSec - itemInfo.battleEndTime) / 1000;

            passTimeValue.text = string.Format(UIUtility.GetLocal("HISTORY/PASS_TIME_STR"), OUtility.GetFriendlyTimeString(duration));
        }

        if (btnRevenge != null)
        {
            // Enabled only when there is a revenge id and no revenge yet, and shown only for
            // defended battles.
            btnRevenge.isEnabled = !string.IsNullOrEmpty(itemInfo.revengeId) &&
                !itemInfo.hasBeenRevenged;

            NGUITools.SetActive(btnRevenge.gameObject, isDefender);
        }

        // Takes the rating change from the entry's own side, the opposite side from the one
        // displayed.
        int ratingChange = isDefender ?
                itemInfo.defender.ratingChange :
                itemInfo.attacker.ratingChange;

        // Both labels get the same value; IsVictory decides which root is shown.
        if (defeatRoot != null)
        {
            NGUITools.SetActive(defeatRoot.gameObject, !itemInfo.IsVictory);
            deRatingValue.text = ratingChange.ToString();
        }

        if (victoryRoot != null)
        {
            NGUITools.SetActive(victoryRoot.gameObject, itemInfo.IsVictory);
            addRatingValue.text = ratingChange.ToString();
        }
    }
}
