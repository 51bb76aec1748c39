using System;
using System.IO;
using System.Reflection;
using net.velmevel.proto;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace Tests.Combat
{
    using Assert = Xunit.Assert;

    // A battle from the server's replies to its report, through CombatMgr as ONetworkClient hands them
    // on. The blank `j` table leaves the attack clips without trigger names, so no hit lands: an army
    // is made to die instead.
    public class BattleFlowTests : IDisposable
    {
        const string Scene = "test_battle";

        GameObject m_ui;

        // The UI goes with the battle, and the portrait viewer its hero icons made.
        public void Dispose()
        {
            var viewer = UnityEngine.Object.FindObjectOfType<HeroIconPortraitViewer>();
            if (viewer != null)
                UnityEngine.Object.DestroyImmediate(viewer.gameObject);
            Battle.Unload(m_ui);
        }

        // The start of the game as far as a battle needs it: the combat data, the two heroes' sheets
        // (from the battle data shipped for tests), the screen history, the client's mode and the UI.
        void Start()
        {
            m_ui = Battle.LoadWithUI();
            PreCalcClient.Init();
            Host.AddScene(Scene, () => { });
        }

        // A pvp battle against one configured bandit, the knight on the player's side; with rally, the
        // knight's second slot holds an active ability (the shipped data has none) that needs no target.
        static void LoadPvpBattle(bool rally = false)
        {
            var rsp = new MsgCombatInitRsp { battleId = 7, mode = BattleMode.BATTLE_MODE_SIEGE, scene = Scene, opponentUserId = "rival" };
            rsp.playerHeroes.Add(Battle.Hero("knight"));
            if (rally)
            {
                string resources = Path.Combine(Game.Folder(), "Resources"), data = Path.Combine(Path.GetTempPath(), "rally-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(Path.Combine(data, "Combat"));
                string shipped = File.ReadAllText(Path.Combine(resources, "Combat", "Abilities.json")).TrimEnd().TrimEnd(']');
                File.WriteAllText(Path.Combine(data, "Combat", "Abilities.json"), shipped + ", {\"Ability_ID\": \"Rally\", \"Behavior_Type\": \"ABT_Melee\"}]");
                Host.SetFolders(null, null, null, null, data);
                AbilityData.Init();
                Host.SetFolders(null, null, null, null, resources);
                Directory.Delete(data, true);
                HeroMgr.GetDef("knight").ability[1] = "Rally";
                rsp.playerHeroes[0].abilityLevels.Add(1);
            }
            rsp.configuredHeros.Add(new BattleHero { heroId = 50, row = 0, column = 1, memHero = Battle.Hero("bandit") });
            CombatMgr.Instance.HandleLoadBattle(rsp);
            Step(() => ClientControl.Instance.GameMode == GameMode.GAMEMODE_BATTLE);
        }

        static void Step(Func<bool> until)
        {
            for (int i = 0; i < 200 && !until(); i++)
                Host.Step(0.1f);
            Assert.True(until());
        }

        static Army Army(Team team)
        {
            return Assert.Single(CombatObjMgr.Instance.GetAllArmies(), a => a.Team == team);
        }

        [Fact]
        public void A_pvp_battle_loads_its_level_then_its_armies_and_enters_battle_mode_at_the_deploy_screen()
        {
            Start();
            LoadPvpBattle(true);

            Assert.Equal(Scene, SceneManager.GetActiveScene().name);
            Assert.Equal("Knight", Army(Team.TEAM_FRIEND).Name);
            Assert.Equal(50, Army(Team.TEAM_ENEMY).ArmyId);
            Assert.Equal(ContextNodeType.Battle, ClientContext.Instance.GetStackTopType());
            Assert.Equal("CombatDeploy", GameUI.CurrentScreen);

            // The deploy screen's Start asks the server to begin; its answer begins the battle.
            var deploy = (GameScreenDeployNew)Current().screen;
            Assert.Equal(7, Battle.SentRequest(MessageId.MSG_COMBAT_START_REQ, () => deploy.buttonStart.SendMessage("OnClick")).body.combatStartReq.battleId);
            CombatMgr.Instance.HandleCombatStartRsp(new MsgCombatStartRsp());
            Assert.Equal("CombatNew", GameUI.CurrentScreen);
            float energy, total;
            CombatMgr.Instance.GetEnergy(true, out energy, out total);
            Assert.Equal(50f, total);

            // The hero bar shows the knight's card; a tap on it, once his ability is ready, casts it.
            Army knight = Army(Team.TEAM_FRIEND);
            UICombatCommanderBarItem card = ((GameScreenCombatNew)Current().screen).commanderBarPlayer.GetCommanderItem(knight.ArmyId);
            Step(() => card.GetComponent<UIButton>().isEnabled);
            card.SendMessage("OnClick");
            Host.Step(0.01f);
            Assert.False(knight.ActiveAbility.IsDone());

            // The combat screen's pause opens the pause dialog, which holds the game until resumed.
            Host.Step(0.01f);
            ((GameScreenCombatNew)Current().screen).buttonPause.SendMessage("OnClick");
            Assert.Equal("CombatPause", GameUI.GetCurDialogName());
            Assert.Equal(0f, Time.timeScale);
            Host.Step(0.01f);
            UnityEngine.Object.FindObjectOfType<GameDialogCombatPause>().buttonResume.SendMessage("OnClick");
            Assert.Null(GameUI.GetCurDialogName());
            Assert.Equal(1f, Time.timeScale);

            // The won battle's result leaves the combat screen for the report, throwing nothing.
            string fault = null;
            Application.LogCallback heard = (text, stack, type) => fault = type == LogType.Exception ? text + stack : fault;
            Application.logMessageReceived += heard;
            Battle.SentRequest(MessageId.MSG_COMBAT_END_REQ, () => CombatMgr.Instance.Die(Army(Team.TEAM_ENEMY).ArmyId));
            CombatMgr.Instance.HandleCombatResult(new MsgCombatEndRsp { result = CombatResult.CombatResult_Victory });
            Host.Step(0.01f);
            Application.logMessageReceived -= heard;
            Assert.Equal("CombatReport", GameUI.CurrentScreen);
            Assert.Null(fault);
        }

        // The screen shown by the UI registered last (an earlier test may have left its own in the scene).
        static GameUIObjects.ScreenCfg Current()
        {
            var ui = (GameUIObjects)typeof(GameUI).GetField("s_UIObjects", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            return ui.Current;
        }

        [Fact]
        public void A_campaign_victory_applies_the_record_and_heroes_tells_the_waiting_lesson_and_opens_the_report()
        {
            Start();
            global::Player player = PlayerMgr.Instance.GetLocalPlayer();
            player.HeroMgr.AddHero(new global::Hero(Battle.Hero("knight")), false);
            var wait = new TActionWaitPveComplete();
            typeof(TActionWaitPveComplete).GetField("m_id", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(wait, "1_Normal");
            wait.Execute();

            var rsp = new MsgCombatEndRsp { result = CombatResult.CombatResult_Victory, score = 2, record = new CampaignRecord { name = "1_Normal", score = 2 } };
            var knight = Battle.Hero("knight");
            knight.level = 2;
            rsp.resultHeroes.Add(new ResultHero { hero = knight, leveledUp = true });
            rsp.rewards.Add(new GameThingInfo { thing = GameThing.GameGemCurrency, count = 5 });
            CombatMgr.Instance.HandleCombatResult(rsp);

            Assert.Equal(2, CampaignMgr.Instance.GetRecord("1_Normal").score);
            Assert.Equal(2, player.HeroMgr.GetHero("knight").info.level);
            Assert.True(wait.Complete);
            Assert.Equal("CombatReport", GameUI.CurrentScreen);
            var report = (ICombatReportNormalInfo)Current().passby;
            Assert.Equal(UICombatResult.Victory, report.Result());
            Assert.Equal(2, report.GetScoreStars());
            Assert.Equal(5, Assert.Single(report.GetRewards()).count);
            Assert.True(((UICombatReportHeroInfo)Assert.Single(report.GetPlayerHeroes())).levelUped);
        }

        [Fact]
        public void A_won_reports_relic_notice_for_a_locked_heros_stone_is_dropped_once_confirm_is_pressed()
        {
            // The won battle rewards stones of the bandit, whom the player hasn't got: the report times
            // the bandit's relic notice, which confirm, pressed before it, has to cancel.
            Start();
            PlayerMgr.Instance.GetLocalPlayer().HeroMgr.ClearAllHeros();
            Sheets.Serve(Sheets.Sheet("Item.csv", new[] { "ID", "tags" }, new[] { "Items", "stone_bandit", "stone" }));
            ItemMgr.Init();
            var rsp = new MsgCombatEndRsp { result = CombatResult.CombatResult_Victory, score = 2, record = new CampaignRecord { name = "1_Normal", score = 2 } };
            rsp.rewards.Add(new GameThingInfo { thing = GameThing.GameItem, key = "stone_bandit", count = 5 });
            CombatMgr.Instance.HandleCombatResult(rsp);
            Assert.Equal("CombatReport", GameUI.CurrentScreen);
            Host.Step(0.02f); // the report binds its buttons as it starts
            ((GameScreenCombatReport)Current().screen).victoryRoot.buttonConfirm.SendMessage("OnClick");
            for (int i = 0; i < 60; i++)
                Host.Step(0.1f);
            Assert.Null(GameUI.GetCurDialogName());
        }

        [Fact]
        public void The_replay_set_a_won_battle_sends_passes_validation_and_replays_the_same_armies()
        {
            Start();
            LoadPvpBattle();
            CombatMgr.Instance.HandleCombatStartRsp(new MsgCombatStartRsp());
            int enemy = Army(Team.TEAM_ENEMY).ArmyId;
            MsgCombatEndReq end = Battle.SentRequest(MessageId.MSG_COMBAT_END_REQ, () => CombatMgr.Instance.Die(enemy)).body.combatEndReq;
            Assert.Equal(CombatResult.CombatResult_Victory, end.result);
            Assert.Equal(3, end.score);
            Assert.Equal(2, end.heroStatus.Count);

            BattleHistoryMgr.Instance.HandleCombatReplayRsp(new MsgCombatReplayRsp { battleId = 7, replayMode = ReplayMode.RM_InstantReplay, replayData = end.replayData });
            Step(() => CombatMgr.Instance.isReplay);
            Assert.Equal(BattleMode.BATTLE_MODE_SIEGE, CombatMgr.Instance.CurrentBattleMode);
            Army knight = Army(Team.TEAM_FRIEND);
            Assert.Equal("Knight", knight.Name);
            Army replayed = Army(Team.TEAM_ENEMY);
            Assert.Equal(enemy, replayed.ArmyId);
            Assert.Equal("CombatNew", GameUI.CurrentScreen);
            // While it plays, a command made anew (as a payload's hit makes one) is dropped, and
            // the recorded death comes again.
            Assert.False(CommandRunner.Instance.Run(new CommandArmyDie(knight.ArmyId)));
            Step(() => !replayed.IsAlive);
            Assert.True(knight.IsAlive);
        }

        [Fact]
        public void A_spawn_command_read_back_from_its_message_keeps_its_position_team_and_log_flag()
        {
            Start();
            MsgCombatCommand sent = new CommandArmySpawn(60, null, new Vector3(1f, 0f, 2f), Quaternion.identity, Team.TEAM_ENEMY, true).GetProtoBuf();
            CombatCommandArmySpawn body = CommandBase.CreateCommandFromProto(sent).GetProtoBuf().body.cmdArmySpawn;
            Assert.Equal(200f, body.position.z);
            Assert.Equal(Team.TEAM_ENEMY, body.team);
            Assert.True(body.logCombat);
        }
    }
}
