/*
 * Tutorial action that waits until a named friendly hero's army has its ability ready. Execute
 * picks the first friendly army whose hero id matches, and it completes at once when the id is
 * empty or no army matches. Each update then polls that army's combat status and completes when
 * the ability is ready.
 */
using net.velmevel.proto;
using UnityEngine;

public class TActionWaitHeroAbilityReady : TutorialAction
{
    private string m_heroId;
    private bool close;
    private Army target;

    public TActionWaitHeroAbilityReady()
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
        var armys = CombatObjMgr.Instance.GetAllArmies();
        foreach (var army in armys)
        {
            // Only TEAM_FRIEND armies are searched, so an enemy hero with this id never matches.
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
        // Complete prevents a repeat completion, and close stops the checks after Abort.
        if (Complete || close) return;

        if(target.GetCombatStatus().abilityReady)
        {
            ActionComplete();
        }
    }

    public override void LoadFrom(Spreadsheet ss, string tabName, int row)
    {
        m_heroId = ss.GetValue(tabName, "Hero Id", row, string.Empty);
    }

    public override TutorialAction MakeCopy()
    {
        return new TActionWaitHeroAbilityReady()
        {
            m_heroId = m_heroId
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
