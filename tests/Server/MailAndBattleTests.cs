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
            server.Request(() => PlayerMessage.SendMailSendReq("1", "hello", "text"));
            server.Request(() => PlayerMessage.SendMailListReq());
            UIMailItemInfo mail = Assert.Single(MailMgr.Instance.GetMailList());

            server.Request(() => PlayerMessage.SendMailOpReq(int.Parse(mail.mailID), MailOp.MAIL_DELETE));
            Assert.Empty(MailMgr.Instance.GetMailList());
            server.Request(() => PlayerMessage.SendMailListReq());
            Assert.Empty(MailMgr.Instance.GetMailList());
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
