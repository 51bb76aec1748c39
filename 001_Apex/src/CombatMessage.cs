using net.velmevel.proto;

/// <summary>
/// Sends the combat requests: starting a battle of each kind, the opponent and battle lists, and
/// replays.
/// </summary>
public static class CombatMessage
{
    /// <summary>
    /// The battle deploys, and saves its layout, under the team of its kind (a dungeon's team is
    /// kept per dungeon).
    /// </summary>
    private static void SendCombatInitReq(MsgCombatInitReq req)
    {
        HeroMgr heroMgr = PlayerMgr.Instance.GetLocalPlayer().HeroMgr;
        heroMgr.CurrentBattleTeamType = TeamTypeOf(req.mode);
        heroMgr.CurrentBattleTeamSecondaryType = req.dungeonIdSpecified ? req.dungeonId : null;
        MessageBody body = new MessageBody();
        body.combatInitReq = req;
        s_lastInitReq = req;
        PreCalcClient.RequestServer(MessageId.MSG_COMBAT_INIT_REQ, body);
    }

    private static BattleTeamType TeamTypeOf(BattleMode mode)
    {
        switch (mode)
        {
            case BattleMode.BATTLE_MODE_CAMPAIGN:
                return BattleTeamType.BattleTeam_Campaign;
            case BattleMode.BATTLE_MODE_SIEGE:
            case BattleMode.BATTLE_MODE_TOURNAMENT:
                return BattleTeamType.BattleTeam_Pvp;
            case BattleMode.BATTLE_MODE_CRUSADER:
                return BattleTeamType.BattleTeam_Crusader;
            case BattleMode.BATTLE_MODE_DUNGEON:
                return BattleTeamType.BattleTeam_Dungeon;
            case BattleMode.BATTLE_MODE_TUTORIAL:
                return BattleTeamType.BattleTeam_Tutorial;
            default:
                return BattleTeamType.BattleTeam_None;
        }
    }

    /// <summary>
    /// An opponent index of -1 fights the player's own defense.
    /// </summary>
    public static void SendPvpCombatInitReq(int opponentUserIndex)
    {
        MsgCombatInitReq req = new MsgCombatInitReq();
        req.mode = BattleMode.BATTLE_MODE_SIEGE;
        req.opponentUserIndex = opponentUserIndex;
        SendCombatInitReq(req);
    }

    public static void SendRevengeCombatInitReq(long battleId, long revengeId)
    {
        MsgCombatInitReq req = new MsgCombatInitReq();
        req.mode = BattleMode.BATTLE_MODE_SIEGE;
        req.isRevenge = true;
        req.revengeBattleId = battleId;
        req.revengeId = revengeId.ToString();
        SendCombatInitReq(req);
    }

    public static void SendCampaignCombatInitReq(string campaignName)
    {
        MsgCombatInitReq req = new MsgCombatInitReq();
        req.mode = BattleMode.BATTLE_MODE_CAMPAIGN;
        req.campaignName = campaignName;
        SendCombatInitReq(req);
    }

    public static void SendDungeonCombatInitReq(string dungeonId)
    {
        MsgCombatInitReq req = new MsgCombatInitReq();
        req.mode = BattleMode.BATTLE_MODE_DUNGEON;
        req.dungeonId = dungeonId;
        SendCombatInitReq(req);
    }

    public static void SendTournamentComabtInitReq(string tournamentId)
    {
        MsgCombatInitReq req = new MsgCombatInitReq();
        req.mode = BattleMode.BATTLE_MODE_TOURNAMENT;
        req.tournamentId = tournamentId;
        SendCombatInitReq(req);
    }

    public static void SendCrusaderCombatInitReq()
    {
        MsgCombatInitReq req = new MsgCombatInitReq();
        req.mode = BattleMode.BATTLE_MODE_CRUSADER;
        SendCombatInitReq(req);
    }

    /// <summary>
    /// The tutorial battle is named by its encounter.
    /// </summary>
    public static void SendTutorialCombatInitReq(string encounterName)
    {
        MsgCombatInitReq req = new MsgCombatInitReq();
        req.mode = BattleMode.BATTLE_MODE_TUTORIAL;
        req.encounterName = encounterName;
        SendCombatInitReq(req);
    }

    public static void SendCombatOpponentListReq(bool isGetCurrent = false)
    {
        MsgCombatOpponentListReq req = new MsgCombatOpponentListReq();
        req.isGetCurrent = isGetCurrent;
        MessageBody body = new MessageBody();
        body.combatOpponentListReq = req;
        PreCalcClient.RequestServer(MessageId.MSG_COMBAT_OPPONENT_LIST_REQ, body);
    }

    public static void SendCombatBattleListReq()
    {
        MsgCombatBattleListReq req = new MsgCombatBattleListReq();
        MessageBody body = new MessageBody();
        body.combatBattleListReq = req;
        PreCalcClient.RequestServer(MessageId.MSG_COMBAT_BATTLE_LIST_REQ, body);
    }

    public static void SendCombatReplayReq(ReplayMode mode, long battleId)
    {
        MsgCombatReplayReq req = new MsgCombatReplayReq();
        req.replayMode = mode;
        req.battleId = battleId;
        MessageBody body = new MessageBody();
        body.combatReplayReq = req;
        PreCalcClient.RequestServer(MessageId.MSG_COMBAT_REPLAY_REQ, body);
    }

    public static void SendCombatReplaySummaryReq(string userId, long battleId)
    {
        MsgCombatReplaySummaryReq req = new MsgCombatReplaySummaryReq();
        req.userId = userId;
        req.battleId = battleId;
        MessageBody body = new MessageBody();
        body.combatReplaySummaryReq = req;
        PreCalcClient.RequestServer(MessageId.MSG_COMBAT_REPLAY_SUMMARY_REQ, body);
    }

    private static MsgCombatInitReq s_lastInitReq;

    /// <summary>
    /// The last battle asked for, asked for again.
    /// </summary>
    public static void ResendCombatInitReq()
    {
        if (s_lastInitReq != null)
        {
            SendCombatInitReq(s_lastInitReq);
        }
    }
}
