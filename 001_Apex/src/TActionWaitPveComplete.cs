/*
 * Tutorial action that waits for a campaign to finish with a positive score. Its key joins the
 * "PVE ID" and "Difficulty" columns with an underscore. Execute completes at once if CampaignMgr
 * already reports that key as finished; otherwise it listens for campaign-finish events until a
 * matching one arrives.
 */
using UnityEngine;

public class TActionWaitPveComplete : TutorialAction
{
    private string m_id = string.Empty;


    public TActionWaitPveComplete()
    {

    }

    public void HandleGameEvent(string id,int score)
    {
        // A finish with a score of 0 or less, or one for another key, is ignored, and the listener
        // stays attached.
        if(m_id == id && score > 0)
        {
            EventProviderMgr.Instance.onCampaignFinish -= HandleGameEvent;
            ActionComplete();
        }
    }

    public override void OnEventTrigger(TutorialEventTrigger inTrigger)
    {
    }

    public override void Execute()
    {
        if (CampaignMgr.Instance.IsCampaignFinished(m_id))
        {
            ActionComplete();
            return;
        }
        // Removing the handler first keeps a repeated Execute from attaching it twice.
        EventProviderMgr.Instance.onCampaignFinish -= HandleGameEvent;
        EventProviderMgr.Instance.onCampaignFinish += HandleGameEvent;
    }

    public override void LoadFrom(Spreadsheet ss, string tabName, int row)
    {
        // For example, PVE ID "3" and Difficulty "1" give "3_1", and two empty cells give "_".
        m_id = ss.GetString(tabName, "PVE ID", row, string.Empty) + "_" + ss.GetString(tabName, "Difficulty", row, string.Empty);
    }

    public override void UpdateAction()
    {
        
    }

    public override TutorialAction MakeCopy()
    {
        return new TActionWaitPveComplete()
        {
            m_id = m_id
        };
    }

    public override void Abort()
    {
        EventProviderMgr.Instance.onCampaignFinish -= HandleGameEvent;
    }
}
