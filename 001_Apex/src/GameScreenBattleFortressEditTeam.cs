/*
 * Fortress edit-team screen that adds a shooting-tower icon, a level label and a tower dialog
 * button to the base team editor. Its PassbyObject keeps its own provider reference, resets the
 * pre-defender team, and reruns SetContent whenever the tower changes. It then passes the value to
 * the base setter, which also runs SetContent. Closing calls TurnBack directly, without the base
 * ButtonMgr check.
 */
using UnityEngine;
using net.velmevel.proto;
public class GameScreenBattleFortressEditTeam : GameScreenBasicEditTeam {

	IBattleEditFortressTeamInfoProvider infoProvider;

	public UILabel towerLvLabel;
	public UITexture towerIcon;
    public UIButton towerCfg;
    public override void OnStart()
    {
        if (towerCfg != null)
        {
            EventDelegate.Add(towerCfg.onClick, OnButtonTowerClick);
        }
    }

    void OnButtonTowerClick()
    {
        GameUI.OpenDialog("BattleTowerSelect", infoProvider, "screen_pvpeditteam_btn_tower");
    }

	public override void OnButtonCloseClicked()
	{
        infoProvider.TurnBack();
	}

    public override object PassbyObject
    {
        set
        {
            
            infoProvider = value as IBattleEditFortressTeamInfoProvider;
            infoProvider.ResetPreDefenderTeam();
            infoProvider.onShootingTowerChanged += SetContent;
            // The base setter is called last, after the tower subscription, so its SetContent call
            // fills in the tower as well.
            base.PassbyObject = value;
        }

    }

    public override void SetContent()
    {
        base.SetContent();

        UIEditTeamShootingTower tower = infoProvider.GetTower();
        if (towerIcon != null)
        {
            UIUtility.SetTexture(towerIcon , tower.icon , null );
        }
        if (towerLvLabel != null)
        {
            towerLvLabel.text = tower.level.ToString();
        }
    }

}
