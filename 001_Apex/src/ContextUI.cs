/*
 * Maps a screen name to the data object its UI needs and asks GameUI to show it, and maps each
 * main game mode to a default screen name. Most screens share a manager singleton, some get a new
 * snapshot on every call, and names without a case open with no data.
 */
using System.Collections.Generic;
using net.velmevel.proto;

public class ContextUI
{
    static Dictionary<string, int> m_fontLayoutSize;

    /// <summary>
    /// Modes other than Manor, Crusader and Campaign return an empty string.
    /// </summary>
    public static string GetModeDefaultScreen(GameMode mode)
    {
        switch (mode)
        {
            case GameMode.GAMEMODE_MANOR:
                return "Manor";
            case GameMode.GAMEMODE_CRUSADER:
                return "Crusader";
            case GameMode.GAMEMODE_CAMPAIGN:
                return "Campaign";
            default:
                return string.Empty;
        }
    }

    public static void SwicthScreenWithDefaultSnapshot(string screen, bool doTrans, int forceToTab)
    {
        // An empty screen is a no-op, which is how nodes that only change mode, such as Battle,
        // avoid a screen switch.
        if (string.IsNullOrEmpty(screen))
        {
            return;
        }

        switch (screen)
        {
            case "Manor":
                GameUI.SwitchScreen(screen, doTrans, ManorMgr.Instance, string.Empty);
                break;
            case "Campaign":
                GameUI.SwitchScreen(screen, doTrans, CampaignMapSnapshot.Instance, string.Empty);
                break;
            case "AllianceRaidsMap":
                GameUI.SwitchScreen(screen, doTrans, CampaignMapSnapshot.Instance, string.Empty);
                break;
            case "Crusader":
            case "CrusaderMap":
                // New snapshot objects here and below start with fresh state on each switch,
                // unlike the singleton cases.
                GameUI.SwitchScreen(screen, doTrans, new CrusaderMapSnapshot(), string.Empty);
                break;
            case "DefenderDeploy":
                // The deploy manager's flag is set before the screen opens.
                DeployMgr.Instance.isDefendDeploy = true;
                GameUI.SwitchScreen(screen, doTrans, DeployMgr.Instance, string.Empty);
                break;
            case "BattlePveSetup":
            case "BattlePveSelCount":
                GameUI.SwitchScreen(screen, doTrans, CampaignMgr.Instance, string.Empty);
                break;
            case "BattlePveEditTeam":
                GameUI.SwitchScreen(screen, doTrans, new CampaignEditTeamSnapshot(), string.Empty);
                break;
            case "BattleTocSetup":
                GameUI.SwitchScreen(screen, doTrans, new CrusaderBattleTocSnapshot(), string.Empty);
                break;
            case "BattleTocEditTeam":
                GameUI.SwitchScreen(screen, doTrans, new CrusaderEditTeamSnapshot(), string.Empty);
                break;
            case "PvpSetup":
            case "BattlePvpSetup":
                // PVP setup opens through PvpMgr instead of GameUI, so doTrans has no effect here.
                PvpMgr.OpenPVP(string.Empty);
                break;
            case "PvpDefTeam":
            case "BattleFortressEditTeam":
                GameUI.SwitchScreen(screen, doTrans, new FortressEditTeamSnapshot(), string.Empty);
                break;
            case "PvpEditTeam":
            case "BattlePvpEditTeam":
                GameUI.SwitchScreen(screen, doTrans, new PvpEditTeamSnapshot(), string.Empty);
                break;
            case "DefendTestEditTeam":
            case "BattleTestPvpEditTeam":
                // Both names open the screen named BattlePvpEditTeam with a test snapshot.
                GameUI.SwitchScreen("BattlePvpEditTeam", doTrans, new DeployMgr.TestDefenderPvpBattleEditTeamSnapshot(), string.Empty);
                break;
            case "HeroCouncil":
                GameUI.SwitchScreen(screen, doTrans, new PlayerCouncilSnapshot(PlayerMgr.Instance.GetLocalPlayer()), string.Empty);
                break;
            case "Hero":
                // An existing PlayerSnapshot provider is reused and keeps its states; a new one is
                // created and stored only if there is no provider or the provider is another type.
                PlayerSnapshot snapshot = null;
                if (GameUI.Common.PlayerInfoProvider != null)
                {
                    snapshot = GameUI.Common.PlayerInfoProvider as PlayerSnapshot;
                }
                if (snapshot == null)
                {
                    snapshot = new PlayerSnapshot(PlayerMgr.Instance.GetLocalPlayer(), false);
                    GameUI.Common.PlayerInfoProvider = snapshot;
                }
                // A positive tab clears saved states before ForceToTab is set; a tab of 0 keeps
                // them.
                if (forceToTab > 0)
                {
                    snapshot.States.Clear();
                }
                snapshot.ForceToTab = forceToTab;
                GameUI.SwitchScreen(screen, doTrans, snapshot, string.Empty);
                break;
            case "Chest":
                // Chest and DailyReward always pass false, ignoring doTrans.
                GameUI.SwitchScreen("Chest", false, ChestSnapshot.Instance, string.Empty);
                break;
            case "PlayerCenter":
                GameUI.SwitchScreen("PlayerCenter", doTrans, PlayerMgr.Instance, string.Empty);
                break;
            case "RolCityEntrances":
                GameUI.SwitchScreen("RolCityEntrances", doTrans, DungeonListSnapshot.GetInstance(), string.Empty);
                break;
            case "DailyReward":
                GameUI.SwitchScreen("DailyReward", false, DailyLoginMgr.Instance, string.Empty);
                break;
            default:
                // Unlisted names, including Store and Mail, open with a null snapshot.
                GameUI.SwitchScreen(screen, doTrans, null, string.Empty);
                break;
        }
    }

    /// <summary>
    /// Passes the caller's snapshot as given, with no tab handling.
    /// </summary>
    public static void SwitchScreenWithSnapshot(string screen, object snapshot, bool doTrans)
    {
        if (string.IsNullOrEmpty(screen))
        {
            return;
        }

        GameUI.SwitchScreen(screen, doTrans, snapshot, string.Empty);
    }
}
