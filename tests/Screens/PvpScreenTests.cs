/*
 * Runs pvp flows inside a loaded battle with its UI. xUnit makes a new instance for each test, so
 * the constructor and Dispose give every test its own load and unload. One test goes from the city
 * into the pvp setup, fights opponent 2, and checks that the edit team's fight button sends a
 * combat init for that opponent and spends the ticket. The other checks that an earlier
 * PvpSetupSnapshot can be collected once a later one is made.
 */
using System;
using System.Collections.Generic;
using net.velmevel.proto;
using Tests.Combat;
using UnityEngine;
using Xunit;

namespace Tests.Screens
{
    using Assert = Xunit.Assert;

    public class PvpScreenTests : IDisposable
    {
        /// <summary>
        /// The battle's UI root, loaded per test and handed back to Battle.Unload.
        /// </summary>
        readonly GameObject m_ui;

        public PvpScreenTests()
        {
            m_ui = Battle.LoadWithUI();
        }

        public void Dispose()
        {
            Battle.Unload(m_ui);
        }

        [Fact]
        public void The_pvp_fight_opens_the_edit_team_whose_confirm_asks_for_the_battle_with_the_chosen_opponent()
        {
            global::Player player = PlayerMgr.Instance.GetLocalPlayer();
            MemHero knight = Battle.Hero("knight");
            knight.abilityLevels.Add(1); // the edit team shows the second ability's level
            player.HeroMgr.AddHero(new Hero(knight), false);
            // The pvp team holds only the knight, so the edit team's selected grid must show that
            // hero alone.
            player.HeroMgr.UpdateBattleTeams(BattleTeamType.BattleTeam_Pvp, new List<string> { "knight" }, false);
            // One ticket: the fight spends it, and the assert after the click expects 0.
            player.UpdateResource(ResourceType.ResPvpTicket, 1);
            // Cleared here and again at the end of the test, so the flow can enter pvp and the
            // lock is left cleared for other tests.
            BattleProgressContextLock.SetLock(false);
            TutorialMgr.Initialize(); // as GameCore's start does

            // From the city's fortress: the pvp setup, an opponent chosen and fought.
            ClientContext.Instance.SwitchTo(ContextNodeType.Manor);
            ClientContext.Instance.SwitchIn(ContextNodeType.PvpSetup);
            var setup = new PvpSetupSnapshot();
            setup.SelectOpponent("2");
            Assert.True(setup.Fight("2"));
            Assert.Equal("PvpEditTeam", GameUI.CurrentScreen);
            var screen = UnityEngine.Object.FindObjectOfType<GameScreenBattlePvpEditTeam>();
            // Exactly one selected item, and it is the knight.
            Assert.Single(screen.grideSelected.GetComponentsInChildren<UIBattlePlayerHeroItem>(), item => item.heroID == "knight");

            Host.Step(0.02f); // the screen binds its buttons as it starts
            // SentRequest returns the MSG_COMBAT_INIT_REQ the click sent, so its body can be read.
            MsgProto sent = Battle.SentRequest(MessageId.MSG_COMBAT_INIT_REQ, () => screen.btnFight.SendMessage("OnClick"));
            // The opponent chosen as "2" reaches the request as index 2.
            Assert.Equal(2, sent.body.combatInitReq.opponentUserIndex);
            Assert.Equal(0, player.GetResource(ResourceType.ResPvpTicket));
            BattleProgressContextLock.SetLock(false);
        }

        [Fact]
        public void An_earlier_pvp_snapshot_is_let_go_once_the_pvp_is_entered_again()
        {
            // Entered is marked NoInlining, so the only reference to the first snapshot stays in
            // its own frame. After it returns, nothing here holds that snapshot.
            WeakReference earlier = Entered();
            Entered();
            // A full collection, plus waiting for finalizers, before IsAlive is read. If the
            // snapshot is still alive, something outside the test holds it.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Assert.False(earlier.IsAlive);
        }

        // The snapshot an entry makes, as PvpMgr.OpenPVP makes it for the screen, held by no one here.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static WeakReference Entered()
        {
            return new WeakReference(new PvpSetupSnapshot());
        }
    }
}
