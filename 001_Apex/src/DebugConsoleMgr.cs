/*
 * Routes typed debug console lines either to handlers that run inside the client or to the server
 * as GM commands. ParseGMCommand splits a line at its first space into a command and a parameter.
 * ExecuteGMCommand then looks the command up, case-insensitively, in the table that
 * InitClientCommands fills during Awake. A hit calls the handler directly; a miss starts a
 * coroutine that waits for the server reply and prints the reply's body. Output goes to the
 * GameDialogConsole when one exists, and several handlers send a request and register a one-shot
 * listener that unsubscribes itself before printing the response.
 */
using System.Collections.Generic;
using System.Collections;
using System;
using UnityEngine;
using net.velmevel.proto;

/// <summary>
/// singleton interface of debug command execution 
/// </summary>
public class DebugConsoleMgr : MonoBehaviour 
{
	/// <summary>
	/// Created on first access of Instance and kept across scene loads by Awake.
	/// </summary>
	private static DebugConsoleMgr s_instance;
	/// <summary>
	/// Counter for server GM requests; each request takes the next value, so its Executing line and
	/// its later Error or Result line carry the same id.
	/// </summary>
	private int m_sid;
	
	public static DebugConsoleMgr Instance
	{
		get 
		{
			if (s_instance == null)
			{
				// Creates a host GameObject on first use. Unity runs Awake inside AddComponent, so
				// the command table is already filled when the new instance is returned.
				GameObject go = new GameObject("DebugConsoleMgr");
				s_instance = go.AddComponent<DebugConsoleMgr>();
			}

			return s_instance;
		}
	}
	
	void Awake()
	{
		// Keeps the manager, and any GM coroutines it is running, alive when scenes change.
		DontDestroyOnLoad(this.gameObject);
        // Must run before any IsClientCommand or ExecuteClientCommand call, since both read
        // m_clientCmdDict.
        InitClientCommands();
	}
	
	/// <summary>
	/// Used by client handlers; the text is dropped when no console dialog is open.
	/// </summary>
	private static void AppendText(string text)
	{
		GameDialogConsole go = GameDialogConsole.Instance;
		if (go != null)
		{
			go.AppendText(text);
		}
	}
	
	/// <summary>
	/// Used for server GM output; unlike the single-argument overload, it falls back to an
	/// on-screen message when no console dialog exists.
	/// </summary>
	private static void AppendText(int id, string text)
	{
		GameDialogConsole go = GameDialogConsole.Instance;
		if (go != null)
		{
			go.AppendText(id, text);
		}
		else
		{
			GameUI.Message(text, GameUI.MessageType.Normal);
		}
	}

	/// <summary>
	/// parse text input to gm command
	/// </summary>
	/// <param name="text">text to be parsed</param>
	/// <param name="gmCmd">gm command key to be sent to server</param>
	/// <param name="gmParam">gm command param to be sent to server</param>
	public bool ParseGMCommand(string text, ref string gmCmd, ref string gmParam)
	{
		// Only the first space splits: "chat hello world" gives Cmd "chat" and Param "hello
		// world".
		int index = text.IndexOf(' ');
		
		// No space (-1) or a leading space (0) leaves no separate parameter, so the whole text
		// must itself be a client command name; a server command therefore always needs a
		// parameter.
		if (index <= 0)
		{
			if (IsClientCommand(text))
			{
				gmCmd = text;
				gmParam = null;
				Debug.Log("Parse gm command: Cmd=\"" + gmCmd + "\" no param.");
				return true;
			}
			else
			{
				Debug.Log("Invalid gm command line: " + text);
				return false;
			}
		}
		
		gmCmd = text.Substring(0, index);
		gmParam = text.Substring(index + 1);
		
		Debug.Log("Parse gm command: Cmd=\"" + gmCmd + "\" Param=\"" + gmParam + "\".");
		
		return true;
	}
	
	/// <summary>
	/// execute gm command , probably will call each time after ParseGMCommand() succeed
	/// </summary>
	/// <param name="gmCmd">gm command key to be sent to server</param>
	/// <param name="gmParam">gm command param to be sent to server</param>
	public void ExecuteGMCommand(string gmCmd, string gmParam)
	{
		// Client commands are matched case-insensitively; every other name, known or not, is sent
		// to the server.
		if (IsClientCommand(gmCmd))
		{
			ExecuteClientCommand(gmCmd, gmParam);
		}
		else
		{
			StartCoroutine(ExecuteGMCommandProcess(gmCmd, gmParam));
		}
	}
	
	IEnumerator ExecuteGMCommandProcess(string gmCmd, string gmParam)
	{
		int sid = ++m_sid;
		AppendText(sid, "Executing: [00FFFF]" + gmCmd + " " + gmParam);
		// Suspends until the network client finishes the GM request; the outcome is then read from
		// ONetworkClient's GMHasError and GMResult rather than being passed back.
		yield return StartCoroutine(ONetworkClient.Instance.WaitForGm(gmCmd, gmParam));
		if (ONetworkClient.Instance.GMHasError)
		{
			AppendText(sid, "Error: [FF0000]" + ONetworkClient.Instance.GMResult);
		}
		else
		{
			bool success;
			string result = ParseGMResult(ONetworkClient.Instance.GMResult, out success);
			
			AppendText(sid, "Result: " + (success ? "[00FF00]" : "[FF0000]") + result);
			
			if (success)
			{
				// After a successful GM command, player data is requested again.
				PlayerMessage.SendPlayerDataReq(-1);
			}
		}
	}
	
	/// <summary>
	/// Extracts the text between &lt;body&gt; and &lt;/body&gt;. For "&lt;html&gt;&lt;body&gt;Item
	/// added&lt;/body&gt;&lt;/html&gt;", begin is 12, end is 22 and count is 10, so the inner text
	/// is "Item added" with success true. An empty reply, a missing tag, or a &lt;/body&gt; that
	/// comes before the opening tag returns the whole reply with success false.
	/// </summary>
	private string ParseGMResult(string result, out bool success)
	{
		if (string.IsNullOrEmpty(result))
		{
			success = false;
			return result;
		}
		
		int begin = result.IndexOf("<body>");
		if (begin < 0)
		{
			success = false;
			return result;
		}
		
		begin += 6; // "<body>".Length = 6
		
		int end = result.IndexOf("</body>");
		// Negative when the first </body> appears before the end of <body>.
		int count = end - begin;
		
		if (end < 0 || count < 0)
		{
			success = false;
			return result;
		}
		
		string inner = result.Substring(begin, count);
		
		string innerLower = inner.ToLower();
		// Case-insensitive keyword check: a body such as "Invalid item" or "ERROR: no user" counts
		// as a failure, and any other body counts as a success.
		success = !innerLower.Contains("invalid") && !innerLower.Contains("error");
		
		return inner;
	}

    #region command handler

    /// <summary>
    /// Maps lower-case command names to handlers; each handler gets the raw parameter, which is
    /// null when the line had no space.
    /// </summary>
    private Dictionary<string, Action<string>> m_clientCmdDict;

    /// <summary>
    /// Init all command handlers
    /// </summary>
    private void InitClientCommands()
    {
        // Keys are written in lower case because lookups lower-case the typed command; Add throws
        // if the same name is added twice.
        m_clientCmdDict = new Dictionary<string, Action<string>>();

        // 1.Communicate chat
        m_clientCmdDict.Add("chat", HandleCmdChat);

        // 2.Item test: a test chest with cmdParam piarcing
        m_clientCmdDict.Add("testchest", HandleCmdChest);

        // 3.Combat Order test
        m_clientCmdDict.Add("combat", HandleCmdCombatOrder);

        // 4.Time scale order test
        m_clientCmdDict.Add("timescale", HandleCmdTimeScale);

        // 5.Change service address test
        m_clientCmdDict.Add("changeserveraddress", HandleCmdChangeServerAddress);

        // 6.Start fortune-teller reward one time with cmdParam 'true'
        m_clientCmdDict.Add("fortuneteller",HandleCmdFortuneTellerDoReward);
        
        // 7.Test Normal Dungeon ,(1)id
        m_clientCmdDict.Add("testdungeon",HandleCmdDungeon);
		
		// 8.Query Normal Dungeon info
		m_clientCmdDict.Add("logdungeon", HandleCmdLogDungeon);
        
        // 9.Logout the current user ,switch to logout
        m_clientCmdDict.Add("logout",HandleCmdLogout);
        
        // 10.Switch to OIxnelix User Center 
        m_clientCmdDict.Add("usercenter",HandleCmdUserCenter);
        
        // 11.Switch on/off the campaign mana fx
        m_clientCmdDict.Add("switchcampaignmanafx",HandleCmdForbidCampaignMana);
        
        // 12.create tournament
        m_clientCmdDict.Add("tournamentcreate",HandleCmdTournamentCreate);
        
        // 13.join tournament ,(6)tournamentId
        m_clientCmdDict.Add("tournamentjoin",HandleCmdTournamentJoin);
        
        // 14.create new round,(7)tournamentId
        m_clientCmdDict.Add("tournamentnewround",HandleCmdTournamentStage);
        
        // 15.query tournament status
        m_clientCmdDict.Add("tournamentstatus",HandleCmdTournamentQuery);
        
        // 16.attack opponent 
        m_clientCmdDict.Add("tournamentattack",HandleCmdTournamentAttack);

        // 17.pvp robot req
        m_clientCmdDict.Add( "pvprobot",HandleCmdPvpRobot );

        // 18.daily reward
        m_clientCmdDict.Add("dailylogin", HandleCmdDailyLogin);
    }

    /// <summary>
    /// is  client command execute in client only
    /// </summary>
    /// <param name="cmd">client command</param>
    /// <returns>success or not</returns>
    public bool IsClientCommand(string cmd)
    {
        // Lower-cases the input so that "Chat" and "CHAT" both match the "chat" key.
        Action<string> action;
        return m_clientCmdDict.TryGetValue(cmd.ToLower(), out action);
    }

    /// <summary>
    /// execute client command in client only
    /// </summary>
    /// <param name="cmd">client command</param>
    /// <param name="cmdParam">command param</param>
    public void ExecuteClientCommand(string cmd, string cmdParam)
    {
        Action<string> action;
        // Unknown names do nothing here; ExecuteGMCommand only routes names that IsClientCommand
        // accepted.
        if (m_clientCmdDict.TryGetValue(cmd.ToLower(), out action) && action != null)
        {
            action(cmdParam);
        }
    }
    #endregion

    #region client command utils

    private void HandleCmdChat(string cmdParam)
    {
        // The whole parameter text is sent as a world chat message and then echoed into the
        // console.
        RtmMgr.Instance.SendWorldMsg(cmdParam);
        AppendText(cmdParam);
    }

    private void HandleCmdChest(string cmdParam)
    {
        // Param is "chestId/keyCount", e.g. "c1/3"; with no "/" or no param the command does
        // nothing.
        string[] info = cmdParam == null ? null : cmdParam.Split('/');
        if (info == null || info.Length < 2)
        {
            return;
        }
        try
        {
            // A non-numeric key count makes int.Parse throw, and the catch turns that into an
            // error line before any request is sent; segments after the second are ignored.
            int keyCount = int.Parse(info[1]);
            ItemMessage.SendChestOpenReq(info[0], keyCount);
            // Removing before adding keeps exactly one subscription, even if the command is typed
            // again before the response arrives.
            ItemMgr.onChestOpenReceived -= OnWaitGmOpenChest;
            ItemMgr.onChestOpenReceived += OnWaitGmOpenChest;
            AppendText(String.Format("[Chest Open Simulate Req] chest id = {0},use key number = {1}", info[0],keyCount));
        }
        catch (System.Exception ex)
        {
            AppendText("[Error] can't load cmd param of 'testchest' ");
        }
    }

    void OnWaitGmOpenChest(IList<GameThingInfo> obj)
    {
        // One-shot listener: it unsubscribes before printing, so later chest opens are not logged
        // here.
        ItemMgr.onChestOpenReceived -= OnWaitGmOpenChest;
        AppendText("[Chest Open Rsp] get chest things:");
        int index = 1;
        foreach (GameThingInfo thingInfo in obj)
        {
            // The key is printed only when the response marks it as specified; otherwise an empty
            // string is printed.
            AppendText(String.Format("No.{0} Tag:{1} Key:{2} Count:{3}",index,thingInfo.thing,thingInfo.keySpecified?thingInfo.key:string.Empty,thingInfo.count));
            index++;
        }
    }

    private void HandleCmdTournamentCreate(string cmdParam)
    {
       // Only the first slash-separated segment, the tournament id, is used by this handler and
       // the other tournament handlers.
       string[] info = cmdParam == null ? null : cmdParam.Split('/');
        if (info == null || info.Length < 1)
        {
            return;
        }
        try
        {
            // Create and join are sent back to back with the local player's user id, and then a
            // status query prints the result.
            TournamentMessage.SendCreateReq(info[0]);
            TournamentMessage.SendJoinReq(info[0],PlayerMgr.Instance.GetLocalPlayer().m_userId);
            AppendText(String.Format("[Tournament Create Simulate Req] id = {0}",info[0]));
            HandleCmdTournamentQuery(info[0]);
        }
        catch (System.Exception ex)
        {
            AppendText("[Error] can't load cmd param of 'createtournament' ");
        }
    }

    private void HandleCmdTournamentJoin(string cmdParam)
    {
        string[] info = cmdParam == null ? null : cmdParam.Split('/');
        if (info == null || info.Length < 1)
        {
            return;
        }
        try
        {
            string userId = PlayerMgr.Instance.GetLocalPlayer().m_userId;
            TournamentMessage.SendJoinReq(info[0],userId);
            AppendText(String.Format("[Tournament Join Simulate Req] id = {0},user = {1}",info[0],userId));
            HandleCmdTournamentQuery(info[0]);
        }
        catch (System.Exception ex)
        {
            AppendText("[Error] can't load cmd param of 'jointournament' ");
        }
    }

    private void HandleCmdTournamentStage(string cmdParam)
    {
        string[] info = cmdParam == null ? null : cmdParam.Split('/');
        if (info == null || info.Length < 1)
        {
            return;
        }
        try
        {
            TournamentMessage.SendStageReq(info[0]);
            AppendText(String.Format("[Tournament Stage End Simulate Req] id = {0}",info[0]));
            HandleCmdTournamentQuery(info[0]);
        }
        catch (System.Exception ex)
        {
            AppendText("[Error] can't load cmd param of 'endstagetournament' ");
        }
    }

    private void HandleCmdTournamentAttack(string cmdParam)
    {
        string[] info = cmdParam == null ? null : cmdParam.Split('/');
        if (info == null || info.Length < 1)
        {
            return;
        }
        try
        {
            // Opens the team edit screen for the tournament instead of sending an attack request
            // directly.
            GameUI.SwitchScreen("BattlePvpEditTeam", false, new TournamentEditTeamSnapshot(info[0]));
            AppendText(String.Format("[Tournament Attack Simulate Req] id = {0}",info[0]));
        }
        catch (System.Exception ex)
        {
            AppendText("[Error] can't load cmd param of 'attacktournament' ");
        }
    }

    private void HandleCmdDailyLogin(string cmdParam)
    {
        AppendText(String.Format("[Debug Daily Login] daily login..."));
        // Uses the same remove-then-add guard as the chest command, so repeated calls leave a
        // single listener.
        PlayerMessage.onDailyRewardRsp -= OnDebugCmdDailyLoginRsp;
        PlayerMessage.onDailyRewardRsp += OnDebugCmdDailyLoginRsp;
        PlayerMessage.SendDailyClaimReq(true);
    }

    private void OnDebugCmdDailyLoginRsp(int monthDay, ODate date, List<GameThingInfo> infos)
    {
        PlayerMessage.onDailyRewardRsp -= OnDebugCmdDailyLoginRsp;
        // Logs the month-day value under the label "count", then each reward by its key when
        // specified, otherwise by its thing value.
        AppendText(String.Format("[Daily Login Debug] count {0} claim:", monthDay));
        int index = 0;
        foreach (GameThingInfo gameThingInfo in infos)
        {
            AppendText(String.Format("[Daily Login Debug] rewards {0} is {1}", index++, gameThingInfo.keySpecified ? gameThingInfo.key : gameThingInfo.thing.ToString()));
        }
    }

    private void HandleCmdPvpRobot( string cmdParam )
    {
        string[] info = cmdParam == null ? null : cmdParam.Split('/');
        if (info == null || info.Length < 1)
        {
            return;
        }
        try
        {
            // The setup screen is opened first with the provider for this opponent, so
            // GmPvpRobotPreBattle.Instance exists before the request goes out.
            ClientContext.Instance.SwitchIn(ContextNodeType.RolSetup, "Snapshot", GmPvpRobotPreBattle.GetInstance(info[0]) , "IsThread", true );
            MsgPvpRobotReq  req = new MsgPvpRobotReq();
            req.userId = info[0];
            MessageBody body = new MessageBody();
            body.pvpRobotReq = req;
            // Sends TEST_MSG_PVP_ROBOT_REQ carrying the opponent's user id.
            ONetworkClient.Instance.RequestServer(MessageId.TEST_MSG_PVP_ROBOT_REQ,body);
            AppendText(String.Format("[Pvp Attack Simulate Req] opponent id = {0}", info[0]));
        }
        catch (System.Exception ex)
        {
            AppendText("[Error] can't load cmd param of 'pvprobot' ");
        }
    }

    /// <summary>
    /// Hands a robot reply to the provider, which stores it and raises OnRolDataUpdate, then logs
    /// the opponent's power. This requires GetInstance to have run first, because Instance is null
    /// until then.
    /// </summary>
    public static void HandleCmdPvpRobotRsp( MsgPvpRobotRsp rsp )
    {
        GmPvpRobotPreBattle.Instance.GetRsp(rsp);
        AppendText(String.Format("[Pvp Attack Simulate Rsp] opponent power = {0}", rsp.power));
    }

    private void HandleCmdTournamentQuery(string cmdParam)
    {
        string[] info = cmdParam == null ? null : cmdParam.Split('/');
        if (info == null || info.Length < 1)
        {
            return;
        }
        try
        {
            // The listener is re-registered before each query; the create, join and new-round
            // handlers all end here, and they still leave a single listener.
            TournamentMessage.onHandleQueryRsp -= OnHandldCmdQueryTournamentRsp;
            TournamentMessage.onHandleQueryRsp += OnHandldCmdQueryTournamentRsp;
            TournamentMessage.SendQueryReq(info[0]);
            AppendText(String.Format("[Tournament Query Simulate Req] id = {0}",info[0]));
        }
        catch (System.Exception ex)
        {
            AppendText("[Error] can't load cmd param of 'querytournament' ");
        }
    }

    /// <summary>
    /// Prints pairings in seat order: seats 0 and 1 form group 1, seats 2 and 3 form group 2, and
    /// so on. With five seats, groups 1 and 2 are pairs, and seat 4 is printed alone as group 3.
    /// </summary>
    private void OnHandldCmdQueryTournamentRsp(Tournament tournament)
    {
        TournamentMessage.onHandleQueryRsp -= OnHandldCmdQueryTournamentRsp;
        AppendText(String.Format("[Tournament Query Simulate Rsp] id = {0}, stage = {1}, joinCount = {2}, currentLive = {3}", tournament.id, tournament.stage, tournament.participants.Count, tournament.sits.Count));

        // Indexes participants by user id so that each seat's user id can be resolved to a name
        // and scores.
        Dictionary<string, TournamentParticipant> join = new Dictionary<string, TournamentParticipant>();
        foreach (TournamentParticipant participant in tournament.participants)
        {
            join[participant.userId] = participant;
        }
        //init sorted live list
		List<string> live = new List<string>();
		// Pre-sized to the seat count so that seats can be written by position; each sit.pos must
		// lie in 0..sits.Count-1.
		for (int i = 0; i < tournament.sits.Count; i++)
		{
			live.Add(string.Empty);
		}
        foreach (TournamentSit sit in tournament.sits)
        {
            live[sit.pos] = sit.userId;
        }

        int groupCount = 0;
        int count = 0;
        TournamentParticipant player1 = null;
        TournamentParticipant player2 = null;
        // count alternates between 0 and 1: even slots fill player1, odd slots fill player2, and
        // every second slot closes a group.
        for (int i = 0; i < live.Count; i++)
        {
            TournamentParticipant element = join[live[i]];
            if (count % 2 == 0)
            {
                player1 = element;
            }
            else
            {
                player2 = element;
            }
            count++;
            if (count >= 2)
            {
                count = 0;
                groupCount++;
                if (player1 == null || player2 == null)
                {
                    continue;
                }
                // Before stage 1, only names are shown; from stage 1 on, each pair gets a score
                // line and a total-damage line.
                if (tournament.stage < 1)
                {
                    AppendText(String.Format("Group {0} : {1} vs. {2}", groupCount, player1.playerName, player2.playerName));
                }
                else
                {
                    AppendText(String.Format("Group {0} Score: {1} ({2}) vs. {3} ({4})", groupCount, player1.playerName, player1.score, player2.playerName, player2.score));
                    AppendText(String.Format("Group {0} Damage: {1} ({2}) vs. {3} ({4})", groupCount, player1.playerName, player1.totalDamage, player2.playerName, player2.totalDamage));
                }
            }
        }
        // An odd seat count leaves count at 1, and that last player1 is printed as a group of one.
        if (count != 0 && player1 != null)
        {
            groupCount++;
            AppendText(String.Format("Group {0} : {1}", groupCount, player1.playerName));
        }
        // From stage 1 on, every participant's state is listed: Defeated takes precedence over
        // Finish, and anyone else is Ready.
        if (tournament.stage > 0)
        {
            foreach (TournamentParticipant element in tournament.participants)
            {
                if (element == null)
                {
                    continue;
                }
                AppendText(String.Format("{0} : {1}", element.playerName, element.defeat? "Defeated": element.endAttack ? "Finish" : "Ready"));
            }
        }
    }
    
    private void HandleCmdDungeon(string cmdParam)
    {
        string[] info = cmdParam == null ? null : cmdParam.Split('/');
        if (info == null || info.Length < 1)
        {
            return;
        }
        try
        {
            string defId = info[0];
            List<string> heroIds = new List<string>();
            int count = 0;
            // Takes at most the first five ready heroes, in the order ReadyHeroes yields them, as
            // the dungeon battle team.
            foreach (Hero h in PlayerMgr.Instance.GetLocalPlayer().HeroMgr.ReadyHeroes)
            {
                if (count >= 5)
                {
                    break;
                }
                heroIds.Add(h.Def.id);
                count++;
            }
            // Sent in this order: team save, dungeon query, then combat init, with the last two
            // using the same dungeon def id.
            HeroMessage.SendSaveBattleTeamReq(BattleTeamType.BattleTeam_Dungeon, heroIds);
            DungeonMessage.SendDungeonQueryReq(defId);
            CombatMessage.SendDungeonCombatInitReq(defId);
            AppendText(String.Format("[Dungeon Battle Simulate Req] id = {0}",info[0]));
        }
        catch (System.Exception ex)
        {
            AppendText("[Error] can't load cmd param of 'testdungeon' ");
        }
    }
	
	/// <summary>
	/// Ignores its parameter and queries all dungeons; the one-shot listener prints DungeonMgr's
	/// list once the update event fires.
	/// </summary>
	private void HandleCmdLogDungeon(string cmdParam)
	{
		DungeonMessage.onDungeonListUpdate -= onWaitGmLogDungeon;
		DungeonMessage.onDungeonListUpdate += onWaitGmLogDungeon;
		DungeonMessage.SendDungeonQueryReq();
        AppendText(String.Format("[Log Dungeon] req progress..."));
	}
	
	void onWaitGmLogDungeon()
	{
		DungeonMessage.onDungeonListUpdate -= onWaitGmLogDungeon;
		AppendText("[Log Dungeon Result] dungeon list:");
		foreach (Dungeon dungeon in DungeonMgr.Instance.Dungeons)
		{
			// tryTime is printed under the label "use time".
			AppendText(String.Format("dungeon id={0},tier={1},stage={2},use time ={3}", dungeon.defId, dungeon.tier, dungeon.stage, dungeon.tryTime));
		}
		AppendText("[Log Dungeon Result] end of list");
	}
    
    private void HandleCmdCombatOrder(string cmdParam)
    {
        if (cmdParam == null)
        {
            return;
        }
        // Exact, case-sensitive match: only "win" and "lose" act, and any other text prints an
        // error line.
        switch (cmdParam)
        {
            case "win":
                DebugCombatUI.ForTheWin();
                AppendText("'I win' combat cmd.");
                break;
            case "lose":
                DebugCombatUI.ForTheLoss();
                AppendText("'I lose' combat cmd.");
                break;
            default:
                AppendText("unknown param of combat order.");
                break;
        }
    }

    private void HandleCmdChangeServerAddress(string address)
    {
        if (address == null)
        {
            return;
        }
        // Stores the raw parameter, without a format check, under the serverAddr key of the
        // built-in config.
        GameCore.SaveBuiltinConfig("serverAddr", address);
    }

    private void HandleCmdFortuneTellerDoReward(string costGem)
    {
        // Only the exact string "true" passes true; null, "True" or anything else passes false.
        FortuneTellerMgr.SendDoRewardReq(costGem == "true");
    }

    private void HandleCmdTimeScale(string cmdParam)
    {
        if (cmdParam == null)
        {
            return;
        }
        try
        {
            // The assignment sits inside the message, so the logged number is the value just set:
            // "0.5" gives "time scale now is 0.5". If float.Parse throws, Time.timeScale keeps its
            // old value.
            AppendText("time scale now is " + (Time.timeScale = float.Parse(cmdParam)));
        }
        catch (Exception e)
        {
            AppendText("unknow time scale cmd param.");
        }
    }

    private void HandleCmdLogout(string cmdParam)
    {
        // Reports whether OIxnelix.Logout returned true; the parameter is ignored.
        AppendText("Logout "+(OIxnelix.Logout()?"success":"failed"));
    }
    
    private void HandleCmdUserCenter(string cmdParam)
    {
        AppendText("Show user center "+(OIxnelix.ShowUserCenter()?"success":"failed"));
    }
    
    /// <summary>
    /// Toggles by key presence: an existing ForbidCampaignManaDropFX key is deleted and a missing
    /// one is set, and the stored value is never read here.
    /// </summary>
    private void HandleCmdForbidCampaignMana(string cmdParam)
    {
        if(PlayerPrefs.HasKey("ForbidCampaignManaDropFX"))
        {
            PlayerPrefs.DeleteKey("ForbidCampaignManaDropFX");
        }else
        {
            PlayerPrefs.SetString ("ForbidCampaignManaDropFX", "Yes");
        }
        PlayerPrefs.Save();
        // Prints true when the key is absent, which is the state in which the fx is enabled.
        AppendText("Enable Campaign Mana fx now is state: "+!PlayerPrefs.HasKey("ForbidCampaignManaDropFX"));
    }
    #endregion
}
