/*
 * PVE edit-team screen that requires an IBattleEditTeamInfoProvider. If the passby object does not
 * implement it, the screen logs an error and the base provider is never assigned. SetBaseInfo does
 * nothing until that provider exists, so the power and title stay unfilled until a valid one is
 * set.
 */
using UnityEngine;
using net.velmevel.proto;

public class GameScreenBattlePveEditTeam : GameScreenBasicEditTeam {

    private const float LABEL_ANIMATION_TIME = 0.5f;
    private const float UPDATE_INTERVAL = 1.0f;

    public UILabel labelInfantry;
    public UILabel labelRequired;
    public UnityEngine.Color enoughColor;
    public UnityEngine.Color lackColor;

    protected IBattleEditTeamInfoProvider m_costTroopInfoProvider;

    void OnButtonFinishClick()
    {
        if (m_costTroopInfoProvider != null)
        {
        }
    }

    public override void SetContent()
    {
        base.SetContent();

       
    }

    public override void SetBaseInfo()
    {
        if (m_costTroopInfoProvider == null)
            return;

        base.SetBaseInfo();
    }

    public override void OnButtonFightClicked()
    {
        if (m_costTroopInfoProvider != null)
        {
        }

        base.OnButtonFightClicked();
    }

    public override object PassbyObject
    {
        set
        {
            if (m_costTroopInfoProvider != null)
            {
            }
            m_costTroopInfoProvider = value as IBattleEditTeamInfoProvider;
            if (m_costTroopInfoProvider == null)
            {
                Debug.LogError("Passby of screen \"BattlePveEditTeam\" should implement IBattlePveInfoProvider");
                return;
            }

            // The cast provider is stored before the base setter runs, because the base SetContent
            // calls SetBaseInfo, which returns early while it is null.
            base.PassbyObject = value;
        }
    }
}
