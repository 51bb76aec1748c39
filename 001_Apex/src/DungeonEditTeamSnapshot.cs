/*
 * Backs the team-editing screen for one dungeon. It starts from the dungeon team the local player
 * has stored under that id. On confirm it saves the edited team and asks the server to start
 * combat. TurnForward refuses with a message box when the team is empty, the dungeon is unknown,
 * or its tries have reached the configured cap, and it refuses silently while the battle progress
 * lock is held. TurnBack switches back to the setup context and re-adds the tutorial's In_RolSetup
 * condition.
 */
using System.Collections.Generic;

using net.velmevel.proto;


public class DungeonEditTeamSnapshot : BattleEditTeamBasicSnapshot, IBattleEditTeamBasicInfoProvider, IBattleEditTeamInfoProvider, IRolEditTeamInfo
{
	private string id;

	public DungeonEditTeamSnapshot (string id) : base ((IList<string>)PlayerMgr.Instance.GetLocalPlayer ().HeroMgr.GetTeam (BattleTeamType.BattleTeam_Dungeon, id))
	{
		this.id = id;
		titleValue = j.StringTable.Get(59519);
	}

	public override bool TurnBack ()
	{
		ClientContext.Instance.SwitchOutParam (new object[] {
			j.StringTable.Get(41632),
			ContextNodeType.RolSetup,
			j.StringTable.Get(7712),
			j.StringTable.Get(59344),
			j.StringTable.Get(7695),
			null
		});
		TutorialMgr.Instance.AddEventCondition (TutorialEventCondition.In_RolSetup);
		return true;
	}

	private void SaveTeam ()
	{
		Player localPlayer = PlayerMgr.Instance.GetLocalPlayer ();
		localPlayer.HeroMgr.UpdateBattleTeams (BattleTeamType.BattleTeam_Dungeon, new List<string> (EditTeam), true, id);
	}

	public override bool TurnForward ()
	{
		if (EditTeam.Count < 1) {
			GameUI.OpenDialogResult data = GameUI.MessageBox (UIUtility.GetLocal (j.StringTable.Get(59399), false), null, null, null, false);
			return false;
		}
		net.velmevel.proto.Dungeon dungeon = DungeonMgr.Instance [id];
		if (dungeon == null) {
			GameUI.OpenDialogResult data2 = GameUI.MessageBox (UIUtility.GetLocal (j.StringTable.Get(59061), false), null, null, null, false);
			return false;
		}
		// This is the same configured cap that the setup screen uses for its tries-left count and
		// its reset offer.
		if (dungeon.tryTime >= GameCore.Configuration.GetInt (j.StringTable.Get(46747), 0)) {
			GameUI.OpenDialogResult data3 = GameUI.MessageBox (UIUtility.GetLocal (j.StringTable.Get(59458), false), null, null, null, false);
			return false;
		}
		if (BattleProgressContextLock.IsLocked) {
			UnityEngine.Debug.LogWarning (j.StringTable.Get(13324));
			return false;
		}
		// The lock is taken before saving and sending. A second confirm, arriving while the lock
		// is still held, is then rejected by the check above instead of sending another combat
		// request.
		BattleProgressContextLock.SetLock (true);
		SaveTeam ();
		TutorialMgr.Instance.OnEventTrigger (TutorialEventTrigger.EditTeamConfirm);
		CombatMessage.SendDungeonCombatInitReq (id);
		return true;
	}
}
