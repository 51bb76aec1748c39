/*
 * Tournament team-edit screen state. Going back switches to the manor context. Going forward
 * requires at least one hero, then saves the team, notifies the tutorial and sends a combat init
 * request for the stored tournament id.
 */
using net.velmevel.proto;

public class TournamentEditTeamSnapshot : PvpEditTeamSnapshot
{
    private string tournamentId = string.Empty;

	public TournamentEditTeamSnapshot(string id) {
        this.tournamentId = id;
	}
	
	override public bool TurnBack() {
        ClientContext.Instance.SwitchTo(ContextNodeType.Manor);
		return true;
	}
	
	override public bool TurnForward() {

        // must have at least 1 heros
        if (EditTeam.Count < 1) {
            string warning = UIUtility.GetLocal("PVP/MUST_HAVE_ONE_HERO");
            GameUI.MessageBox(warning);
            return false;
        }

        SaveTeam();

        // give tutorial a chance to handle turning forward
        TutorialMgr.Instance.OnEventTrigger(TutorialEventTrigger.EditTeamConfirm);

        // always send request
        CombatMessage.SendTournamentComabtInitReq(this.tournamentId);

        return true;
	}
}
