/*
 * Tutorial action that stores a friendly hero id in the shared static lastWaitFinishHeroId and
 * then completes; TutorialUtility.RebuildFormat later puts that id in place of its
 * "<LastWaitHeroEnergyId>" placeholder. A hero id that contains "<FirstOne>" takes the first
 * friendly army found at update time. Any other id looks up that hero's army in Execute and
 * completes at once if none exists. Completion comes on the first update that finds a target.
 */
using System;
using net.velmevel.proto;
using UnityEngine;

public class TActionWaitHeroEnergy : TutorialAction
{
    private string m_heroId;
    private float m_percent;

    private bool waitFirst;
    private Army target;
    /// <summary>
    /// Static, so one value is shared by every instance and kept after the action ends.
    /// </summary>
    public static string lastWaitFinishHeroId = string.Empty;
    private bool close;

    public TActionWaitHeroEnergy()
    {

    }

    public override void Execute()
    {
        if (string.IsNullOrEmpty(m_heroId))
        {
            ActionComplete();
            return;
        }
        close = false;
        // In this mode Execute does no army lookup and the search moves to UpdateAction; while no
        // friendly army is present, each update finds nothing and the action keeps waiting.
        waitFirst = m_heroId.Contains("<FirstOne>");
        if (waitFirst) return;

        var armys = CombatObjMgr.Instance.GetAllArmies();
        foreach (var army in armys)
        {
            if (army.Team != Team.TEAM_FRIEND) continue;
            if (army.MyHero.info.id != m_heroId) continue;

            target = army;
            break;
        }
        if (target == null)
        {
            ActionComplete();
            return;
        }
    }

    public override void UpdateAction()
    {
        if (Complete || close) return;

        if(waitFirst)
        {
            var armys = CombatObjMgr.Instance.GetAllArmies();
            foreach (var army in armys)
            {
                if (army.Team != Team.TEAM_FRIEND) continue;
                lastWaitFinishHeroId = army.MyHero.info.id;
                ActionComplete();
                break;
            }
        }else
        {
            lastWaitFinishHeroId = target.MyHero.info.id;
            ActionComplete();
        }
    }

    public override void LoadFrom(Spreadsheet ss, string tabName, int row)
    {
        m_heroId = ss.GetValue(tabName, "Hero Id", row, string.Empty);
        // A sheet value of 50 is stored as 0.5.
        m_percent = ss.GetFloat(tabName, "Percentage", row, 0f) / 100f;
    }

    public override TutorialAction MakeCopy()
    {
        return new TActionWaitHeroEnergy()
        {
            m_heroId = m_heroId,
            m_percent = m_percent,
        };
    }

    public override void OnEventTrigger(TutorialEventTrigger inTrigger)
    {
    }

    public override void Abort()
    {
        close = true;
    }
}
