/*
 * Tutorial action that waits for the army of a given hero, on the friendly or enemy side, to stop
 * casting its ability. Execute finds that army and completes at once if no army matches or the
 * matched army is not casting. Otherwise it subscribes to combat status changes, and the handler
 * unsubscribes and completes when that army's status leaves Casting.
 */
using System;
using net.velmevel.proto;
using UnityEngine;

public class TActionWaitCombatAbilityEnd : TutorialAction
{
    private bool m_isEnemy;
    private string m_heroId;

    private Army m_target;

    public TActionWaitCombatAbilityEnd()
    {

    }

    public override void Execute()
    {
        if (string.IsNullOrEmpty(m_heroId))
        {
            ActionComplete();
            return;
        }
        var armies = CombatObjMgr.Instance.GetAllArmies();
        foreach (var army in armies)
        {
            // With m_isEnemy set, friendly armies are skipped, and without it enemy armies are
            // skipped; armies on any other team pass this test either way.
            if (m_isEnemy && army.Team == Team.TEAM_FRIEND || !m_isEnemy && army.Team == Team.TEAM_ENEMY) continue;
            if (army.MyHero.info.id != m_heroId) continue;
            // The first match wins, and later armies with the same hero id are ignored.
            m_target = army;
            break;
        }

        if (m_target == null)
        {
            ActionComplete();
            return;
        }

        if (m_target.GetCombatStatus().abilityStatus != CombatAbilityStatus.Casting)
        {
            ActionComplete();
            return;
        }

        CombatMgr.Instance.onArmyStatusChange += OnArmyStatusChanged;
    }

    private void OnArmyStatusChanged(int armyId, UICombatArmyStatus status)
    {
        if (armyId != m_target.ArmyId) return;
        if (status.abilityStatus != CombatAbilityStatus.Casting)
        {
            CombatMgr.Instance.onArmyStatusChange -= OnArmyStatusChanged;
            ActionComplete();
        }
    }

    public override void UpdateAction()
    {
    }

    public override TutorialAction MakeCopy()
    {
        return new TActionWaitCombatAbilityEnd
        {
            m_isEnemy = m_isEnemy,
            m_heroId = m_heroId,
        };
    }

    public override void OnEventTrigger(TutorialEventTrigger inTrigger)
    {
    }

    public override void LoadFrom(Spreadsheet ss, string tabName, int row)
    {
        // Any value that contains "y" once lower-cased, such as "Yes", selects the enemy side; the
        // default "No" does not.
        m_isEnemy = ss.GetValue(tabName, "Is Enemy", row, "No").ToLower().Contains("y");
        m_heroId = ss.GetValue(tabName, "Hero Id", row, string.Empty);
    }

    public override void Abort()
    {
        CombatMgr.Instance.onArmyStatusChange -= OnArmyStatusChanged;
    }
}
