/*
 * Shows a request to rate the game and waits for it to end. Execute turns the "RatingGame" switch
 * on and requests the rating when an id is configured. UpdateAction completes once
 * QuestionnaireMgr reports no active rating, sets SuperComplete if it was accepted, and turns the
 * switch off. The close flag ensures the switch is turned off only once, by either UpdateAction or
 * Abort.
 */
using UnityEngine;

public class TActionRateGame : TutorialAction
{
    string m_rateGameId = string.Empty;
    
    public TActionRateGame()
    {
    }
    public override void Execute()
    {
        TActionSwitchCtrl.Set("RatingGame", true);
        // With no id nothing is requested, so completion depends only on IsRateGameActive already
        // being false.
        if (!string.IsNullOrEmpty(m_rateGameId))
            QuestionnaireMgr.Instance.RequestRateGame(m_rateGameId);
    }
    bool close = false;
    public override void UpdateAction()
    {
        if (close)
            return;
        // when game rate end
        if (!QuestionnaireMgr.Instance.IsRateGameActive)
        {
            if (QuestionnaireMgr.Instance.RateGameAccepted)
                SuperComplete = true;
            close = true;
            ActionComplete();
            TActionSwitchCtrl.Set("RatingGame", false);
        }
    }
    public override void OnEventTrigger(TutorialEventTrigger inTrigger)
    {
    }
    public override TutorialAction MakeCopy()
    {
        return new TActionRateGame { m_rateGameId = m_rateGameId };
    }
    public override void LoadFrom(Spreadsheet ss, string tabName, int row)
    {
        m_rateGameId = ss.GetValue(tabName, "Rate Game Id", row);
    }
    public override void Abort()
    {
        if (!close)
            TActionSwitchCtrl.Set("RatingGame", false);
        // Marking closed stops a later update from completing or switching again.
        close = true;
    }
}
