/*
 * Tutorial action that waits until CrusaderMgr's state reaches at least the configured tier with a
 * level past the configured round. Execute completes at once for a round below 1 or a negative
 * tier. Otherwise the state is polled on every eleventh update.
 */
using UnityEngine;
using net.velmevel.proto;

public class TActionWaitTocComplete : TutorialAction
{
    private const int CHECK_STEP = 10;

    private int m_tier;
    private int m_round;

    private int step;
    private bool closed;

    public TActionWaitTocComplete()
    {

    }

    public override void Execute()
    {
        closed = false;
        if(m_round < 1 || m_tier < 0)
        {
            ActionComplete();
        }
    }

    public override void LoadFrom(Spreadsheet ss, string tabName, int row)
    {
        m_tier = ss.GetInt(tabName, "Tier", row, 0);
        m_round = ss.GetInt(tabName, "Round", row, 0);
    }

    public override TutorialAction MakeCopy()
    {
        return new TActionWaitTocComplete()
        {
            m_tier = m_tier,
            m_round = m_round,
        };
    }

    public override void OnEventTrigger(TutorialEventTrigger inTrigger)
    {
    }

    public override void UpdateAction()
    {
        if (Complete || closed) return;
        // step counts up from 0 to 10 while skipping updates and is reset after each check, so
        // checks fall on updates 11, 22 and so on.
        if (step < CHECK_STEP)
        {
            step++;
            return;
        }
	    step = 0;
        Crusader state = CrusaderMgr.Instance.State;
        // A null state skips the check, and because the counter was already reset, the next check
        // comes eleven updates later.
        if (state == null) return;
        // With round 3, a level of 4 passes and a level of 3 does not, because the comparison is
        // strict.
        if (state.tier >= m_tier && state.level > m_round)
        {
            ActionComplete();
        }      
    }

    public override void Abort()
    {
        closed = true;
    }
}
