/*
 * Runs a dungeon battle through its realm. The response names a realm, and loading the battle
 * installs it as RealmMgr's current realm. The test follows it from combat start, through progress
 * events, to the end of the battle. The constructor and Dispose load and unload a battle around
 * the test.
 */
using System;
using System.Linq;
using net.velmevel.proto;
using Xunit;

namespace Tests.Combat
{
    using Assert = Xunit.Assert;

    public class RealmTests : IDisposable
    {
        public RealmTests() { Battle.Load(); }

        public void Dispose() { Battle.Unload(); }

        [Fact]
        public void A_dungeon_battle_installs_its_realm_which_reports_progress_and_ends_the_battle()
        {
            // The realms read their sheets when made; the shipped gather realm fights the encounter TEST ROAD.
            RealmMgr.Instance.Reload();
            DeployAreaArmy attack, defend;
            Battle.Scene(out attack, out defend);
            var rsp = new MsgCombatInitRsp { battleId = 0, mode = BattleMode.BATTLE_MODE_DUNGEON, realmId = "ROAD_GATHER" };
            rsp.playerHeroes.Add(Battle.Hero("knight"));
            CombatMgr.Instance.HandleLoadBattle(rsp);

            var realm = Assert.IsType<RealmGather>(RealmMgr.Instance.CurrentRealm);
            Army bandit = CombatMgr.Instance.GetAllFriends(Team.TEAM_ENEMY).Single();
            Assert.Equal("bandit", bandit.MyHero.info.id);
            // The encounter's one enemy, the bandit, counts toward the realm's result.
            Assert.True(realm.ResultShouldInclude(bandit));

            float progressTime = -1;
            bool finished = false;
            CombatMgr.Instance.onRolProgressUpdate += (progress, time) => progressTime = time;
            CombatMgr.Instance.onCombatFinish += () => finished = true;
            // Starting combat and stepping 0.1 seconds must report a positive time through the
            // progress event.
            CombatMgr.Instance.HandleCombatStartRsp(new MsgCombatStartRsp());
            UnityEngine.Host.Step(0.1f);
            Assert.True(progressTime > 0);

            // The realm's tree gives up on the gather; the battle ends once the realm's delay is over.
            realm.GatherFailed();
            // After GatherFailed, 1.0 second of steps leaves the battle running and a further 1.2
            // seconds ends it, so the realm's delay falls between 1.0 and 2.2 seconds in total.
            for (int i = 0; i < 10; i++)
                UnityEngine.Host.Step(0.1f);
            Assert.False(finished);
            for (int i = 0; i < 12; i++)
                UnityEngine.Host.Step(0.1f);
            Assert.True(finished);
        }
    }
}
