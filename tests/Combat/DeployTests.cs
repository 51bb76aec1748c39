/*
 * Checks how a loaded battle places and pairs armies. Each test sets up the deploy scene with
 * Battle.Scene and feeds CombatMgr.HandleLoadBattle a hand-built MsgCombatInitRsp with one or more
 * heroes. It then inspects positions, grid cells and targeting, and ends with AbortDeploy or by
 * saving. Battle.Load and Battle.Unload run around every test, since xUnit makes a new instance
 * per test.
 */
using System;
using System.Linq;
using net.velmevel.proto;
using UnityEngine;
using Xunit;

namespace Tests.Combat
{
    using Assert = Xunit.Assert;

    public class DeployTests : IDisposable
    {
        public DeployTests() { Battle.Load(); }

        public void Dispose() { Battle.Unload(); }

        [Fact]
        public void A_pvp_battle_deploys_the_hero_where_the_pvp_team_saved_it_and_previews_its_target()
        {
            DeployAreaArmy attack, defend;
            DeployMgr deployMgr = Battle.Scene(out attack, out defend);
            HeroMgr heroMgr = PlayerMgr.Instance.GetLocalPlayer().HeroMgr;
            // Saves the knight's pvp place at grid (2, 1), where the battle loaded below is
            // expected to put it on the attack area.
            heroMgr.UpdateTeamDeploySettings(BattleTeamType.BattleTeam_Pvp, "knight", new DeployGridPosition(2, 1));
            // Asking for the battle names the team it is fought with.
            MsgProto sent = Battle.SentRequest(MessageId.MSG_COMBAT_INIT_REQ, () => CombatMessage.SendPvpCombatInitReq(0));
            Assert.Equal(BattleMode.BATTLE_MODE_SIEGE, sent.body.combatInitReq.mode);

            var rsp = new MsgCombatInitRsp { battleId = 1, mode = BattleMode.BATTLE_MODE_SIEGE, campaignName = "TEST", encounterName = "ROAD", encounterDifficulty = CampaignDifficulty.CampaignDifficultyNormal };
            rsp.playerHeroes.Add(Battle.Hero("knight"));
            CombatMgr.Instance.HandleLoadBattle(rsp);

            Army knight = CombatMgr.Instance.GetAllFriends(Team.TEAM_FRIEND).Single();
            Army bandit = CombatMgr.Instance.GetAllFriends(Team.TEAM_ENEMY).Single();
            // The attack area is the one in use. The knight stands at the world point of cell (2,
            // 1) and is that cell's occupier, and only the friendly army may be moved while
            // deploying.
            Assert.Same(attack, deployMgr.armyDeployArea);
            Assert.Equal(attack.GridToWorld(2, 1), knight.Position);
            Assert.Same(knight, attack.GetCell(new DeployGridPosition(2, 1)).occupier);
            Assert.True(knight.CanDeployMove);
            Assert.False(bandit.CanDeployMove);

            // The deploy targeting pairs the armies and the knight's arrow shows the way.
            for (int i = 0; i < 3; i++)
                UnityEngine.Host.Step(0.1f);
            // Three steps of 0.1 give 0.3 seconds of updates. Then the knight's AI is checked for
            // deploy targeting against the bandit, and its path object is expected to be active.
            ArmyAI ai = CombatObjMgr.Instance.GetAI(knight.ArmyId);
            Assert.True(ai.InDeploy);
            Assert.Same(bandit, TargetMgr.Instance.GetDeployTargetFor(ai).Target.MyArmy);
            Assert.True(knight.DeployGamePath.gameObject.activeSelf);

            CombatMgr.Instance.AbortDeploy();
        }

        [Fact]
        public void Heroes_with_no_saved_place_fill_every_column_of_the_grid()
        {
            DeployAreaArmy attack, defend;
            Battle.Scene(out attack, out defend);
            // One row only, so the gridSizeX heroes added below need exactly one cell per column.
            attack.gridSizeY = 1;
            var rsp = new MsgCombatInitRsp { battleId = 1, mode = BattleMode.BATTLE_MODE_SIEGE, campaignName = "TEST", encounterName = "ROAD", encounterDifficulty = CampaignDifficulty.CampaignDifficultyNormal };
            for (int i = 0; i < attack.gridSizeX; i++)
                rsp.playerHeroes.Add(Battle.Hero("knight"));
            CombatMgr.Instance.HandleLoadBattle(rsp);

            var places = CombatMgr.Instance.GetAllFriends(Team.TEAM_FRIEND).Select(a => a.Position).ToList();
            // Both lists are sorted by x, so the order in which GetAllFriends returns the armies
            // does not matter. The expected points are GridToWorld(x, 0) for x from 0 to gridSizeX
            // - 1.
            Assert.Equal(Enumerable.Range(0, attack.gridSizeX).Select(x => attack.GridToWorld(x, 0)).OrderBy(p => p.x), places.OrderBy(p => p.x));
            CombatMgr.Instance.AbortDeploy();
        }

        [Fact]
        public void Two_armies_attacking_each_other_through_different_slots_are_matched_on_one_slot()
        {
            Battle.Scene(out _, out _);
            var rsp = new MsgCombatInitRsp { battleId = 1, mode = BattleMode.BATTLE_MODE_SIEGE, campaignName = "TEST", encounterName = "ROAD", encounterDifficulty = CampaignDifficulty.CampaignDifficultyNormal };
            rsp.playerHeroes.Add(Battle.Hero("knight"));
            CombatMgr.Instance.HandleLoadBattle(rsp);
            ArmyAI knight = CombatObjMgr.Instance.GetAI(CombatMgr.Instance.GetAllFriends(Team.TEAM_FRIEND).Single().ArmyId);
            ArmyAI bandit = CombatObjMgr.Instance.GetAI(CombatMgr.Instance.GetAllFriends(Team.TEAM_ENEMY).Single().ArmyId);

            // Each flanks the other, the knight at slot 1 and the bandit at slot 2; a new pairing marks them to resolve.
            TargetMatchMaker maker = TargetMgr.Instance.MyMatchMaker;
            // Targeting is switched on so the flanks and the pairing set below are handled in the
            // single Update.
            maker.EnableTargeting = true;
            maker.SetFlank(knight, bandit, 1);
            maker.SetFlank(bandit, knight, 2);
            maker.DynamicTargetPairing(knight, bandit, 1);
            maker.Update();
            TargetInfo pair = maker.GetTargetFor(knight, false);
            // The knight's flank was slot 1 and the bandit's slot 2, and the match is expected on
            // slot 2. The bandit's target is the knight, so both sides share one pairing.
            Assert.Equal(CombatPairType.COMBAT_PAIR_MATCHED, pair?.TargetType);
            Assert.Equal(2, pair.SlotNum);
            Assert.Same(knight, maker.GetTargetFor(bandit, false).Target);

            CombatMgr.Instance.AbortDeploy();
        }
            [Fact]
        public void The_defense_deploys_at_the_defenders_places_on_the_deploy_screen_moves_on_its_own_grid_and_is_saved_where_it_was_left()
        {
            DeployAreaArmy attack, defend;
            DeployMgr deployMgr = Battle.Scene(out attack, out defend);
            GameObject ui = UnityEngine.Object.Instantiate(Resources.Load<GameObject>("GameUI"));
            global::Player player = PlayerMgr.Instance.GetLocalPlayer();
            player.HeroMgr.AddHero(new Hero(Battle.Hero("knight")), false);
            player.HeroMgr.AddHero(new Hero(Battle.Hero("bandit")), false);
            // The player's own defender info supplies the tower, which the save is expected to
            // carry over as arrow.
            player.defInfo = new DefenderInfo { tower = new ShootingTower { type = "arrow" } };
            // The fortress editor hands on the team with the places it had; the bandit has none yet.
            var defender = new DefenderInfo();
            defender.heros.Add(new ProxyDefHero { id = "knight", row = 0, column = 0 });
            defender.heros.Add(new ProxyDefHero { id = "bandit", row = 0, column = 0 });
            // Both heroes ask for cell (0, 0) of the defend area. The knight keeps it and the
            // bandit is put elsewhere, read back through OccupyOrigin.
            ClientContext.Instance.SwitchIn(ContextNodeType.DefendDeploy, "Override", defender);

            Assert.Equal("CombatDeploy", GameUI.CurrentScreen);
            Assert.Same(defend, deployMgr.armyDeployArea);
            Army knight = CombatMgr.Instance.GetAllFriends(Team.TEAM_ENEMY).First(a => a.MyHero.info.id == "knight");
            Army bandit = CombatMgr.Instance.GetAllFriends(Team.TEAM_ENEMY).First(a => a.MyHero.info.id == "bandit");
            Assert.Equal(defend.GridToWorld(0, 0), knight.Position);
            Assert.Same(knight, defend.GetCell(new DeployGridPosition(0, 0)).occupier);
            // Its place was taken: the deploy logic found the bandit another.
            Assert.Same(bandit, defend.GetCell(bandit.OccupyOrigin).occupier);
            Assert.True(knight.CanDeployMove);

            // Dropped on another cell, as a drag ends; then the player is done on the screen's provider.
            defend.Occupy(knight, new DeployGridPosition(2, 3));
            var provider = (ICombatDeployInfoProvider)ui.GetComponent<GameUIObjects>().Current.passby;
            // The screen's provider finishes the deploy, sending the save request that the helper
            // captures.
            MsgProto sent = Battle.SentRequest(MessageId.MSG_SAVE_DEFENDER_TEAM_REQ, provider.FinishDeploy);
            // The UI made for this test is destroyed and GameUI's registration set to null before
            // the saved data is checked.
            UnityEngine.Object.DestroyImmediate(ui);
            GameUI.Register(null);

            DefenderInfo saved = sent.body.saveDefenderTeamReq.defenders;
            Assert.Equal("arrow", saved.tower.type);
            ProxyDefHero savedKnight = saved.heros.Single(h => h.id == "knight");
            // Cell (2, 3) is saved as column 2, row 3: the grid position's first value becomes the
            // column and its second the row.
            Assert.Equal(3, savedKnight.row);
            Assert.Equal(2, savedKnight.column);
            // The bandit's saved row matches the y of the cell the deploy logic gave it.
            Assert.Equal(bandit.OccupyOrigin.y, saved.heros.Single(h => h.id == "bandit").row);
        }
    }
}
