using net.velmevel.proto;
using UnityEngine;
using Xunit;

namespace Tests.Server
{
    using Assert = Xunit.Assert;

    // The mail and the battle lists through ONetworkClient to the game server stand-in.
    public class MailAndBattleTests
    {
        [Fact]
        public void Sent_mail_is_listed_until_it_is_deleted()
        {
            using var server = new Connection();
            // Sent to "1", unlike the "2" of the next test, whose mail the list leaves out.
            server.Request(() => PlayerMessage.SendMailSendReq("1", "hello", "text"));
            server.Request(() => PlayerMessage.SendMailListReq());
            UIMailItemInfo mail = Assert.Single(MailMgr.Instance.GetMailList());

            // The list item keeps the mail id as a string, parsed back to the int the op request
            // takes.
            server.Request(() => PlayerMessage.SendMailOpReq(int.Parse(mail.mailID), MailOp.MAIL_DELETE));
            // The delete's reply alone empties the local list; the fresh list below shows the
            // server dropped the mail too.
            Assert.Empty(MailMgr.Instance.GetMailList());
            server.Request(() => PlayerMessage.SendMailListReq());
            Assert.Empty(MailMgr.Instance.GetMailList());
        }

        [Fact]
        public void Mail_to_another_player_is_not_listed_as_the_senders()
        {
            using var server = new Connection();
            server.Request(() => PlayerMessage.SendMailSendReq("2", "hello", "text"));
            server.Request(() => PlayerMessage.SendMailListReq());
            Assert.Empty(MailMgr.Instance.GetMailList());
        }

        [Fact]
        public void A_pvp_and_a_campaign_battle_each_open_their_own_report()
        {
            using var server = new Connection();
            CombatMgr.Instance.Init();
            // Gives the report screens a UI to open on; the Connection's Dispose clears it with
            // the scene and unregisters it from GameUI.
            Object.Instantiate(Resources.Load<GameObject>("GameUI"));

            End(server, () => CombatMessage.SendPvpCombatInitReq(0));
            Assert.Equal("CombatReportPVP", GameUI.CurrentScreen);
            End(server, () => CombatMessage.SendCampaignCombatInitReq("1_Normal"));
            Assert.Equal("CombatReport", GameUI.CurrentScreen);
            Assert.NotNull(CampaignMgr.Instance.GetRecord("1_Normal"));
        }

        // The battle asked for, begun, and won as its last enemy falls.
        static void End(Connection server, System.Action init)
        {
            server.Request(init);
            server.Request(() => CombatMgr.Instance.FinishDeploy());
            // A bare Army stands for the last enemy; the result its death sends is one more
            // request that Request waits for.
            server.Request(() => CombatMgr.Instance.OnArmyDied(new GameObject("Enemy").AddComponent<Army>()));
        }

        [Fact]
        public void An_ended_battle_is_listed_in_the_battle_history()
        {
            using var server = new Connection();
            // GameCore's start readies the battle manager.
            CombatMgr.Instance.Init();
            server.Request(() => CombatMessage.SendPvpCombatInitReq(0));
            server.Request(() => CombatMgr.Instance.FinishDeploy());
            // The last enemy falls: the combat ends and sends its result.
            server.Request(() => CombatMgr.Instance.OnArmyDied(new GameObject("Enemy").AddComponent<Army>()));
            server.Request(() => BattleHistoryMgr.Instance.UpdateBattleList());
            server.Request(() => PlayerMessage.SendPvpHistoryReq());

            UIReplayInfo battle = Assert.Single(BattleHistoryMgr.Instance.AttackHistory);
            Assert.Equal(1, battle.battleId);
            Assert.Equal(CombatResult.CombatResult_Victory, battle.result);
        }
    }
}
