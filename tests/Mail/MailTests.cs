/*
 * Checks that mail operation replies reach both MailMgr's list and the mail screen: a claim and a
 * delete take a mail away, a read keeps it. The screen is put together by hand from GameObjects
 * with the fields its prefab would set.
 */
using System.Collections.Generic;
using net.velmevel.proto;
using UnityEngine;
using Xunit;

namespace Tests.Mail
{
    using Assert = Xunit.Assert;

    public class MailTests
    {
        /// <summary>
        /// A mail from an admin sender, its title built from its id.
        /// </summary>
        static net.velmevel.proto.Mail Mail(int id)
        {
            return new net.velmevel.proto.Mail { mailId = id, senderId = "0", sender = "admin", senderSpecified = true, title = "t" + id };
        }

        [Fact]
        public void A_claimed_or_deleted_mail_leaves_the_mail_list_and_the_mail_screen()
        {
            Game.Boot();
            // The mail screen with its list and row, as its prefab holds them.
            var screen = new GameObject("Mail").AddComponent<GameScreenMail>();
            screen.mailRoot = new GameObject("List").AddComponent<UIGrid>();
            screen.itemPrefab = new GameObject("Row");
            var row = screen.itemPrefab.AddComponent<UIMailListItem>();
            row.leftTimeValue = new GameObject("Time").AddComponent<UILabel>();
            row.leftTimeValue.transform.parent = row.transform;
            int updates = 0;
            MailMgr.Instance.OnMailUpdate += () => updates++;

            MailMgr.Instance.ReloadMails(new List<net.velmevel.proto.Mail> { Mail(1), Mail(2), Mail(3) });
            Assert.Equal(1, updates);
            // Handing the manager to the screen lays out one row per mail already loaded: three.
            screen.PassbyObject = MailMgr.Instance;
            Assert.Equal(3, screen.mailRoot.GetChildList().Count);

            PlayerMessage.HandleMailOpRsp(new MsgMailOpRsp { mailId = 1, op = MailOp.MAIL_CLAIM });
            PlayerMessage.HandleMailOpRsp(new MsgMailOpRsp { mailId = 2, op = MailOp.MAIL_DELETE });
            PlayerMessage.HandleMailOpRsp(new MsgMailOpRsp { mailId = 3, op = MailOp.MAIL_READ });

            Assert.Equal("3", Assert.Single(MailMgr.Instance.GetMailList()).mailID);
            Assert.Single(screen.mailRoot.GetChildList());
            // The screen names each row after its mail id, so mail 3's row is Row3.
            Assert.NotNull(screen.mailRoot.transform.Find("Row3"));
        }
    }
}
