using UnityEngine;
using Xunit;

namespace Tests.Screens
{
    using Assert = Xunit.Assert;

    public class MailAndQuestsTests
    {
        [Fact]
        public void The_huds_mail_button_lists_the_mail_whose_claim_reaches_the_server_and_its_quest_button_asks_for_the_quests()
        {
            using var server = new Server.Connection();
            // The UI root, in the city, and a mail in the player's box.
            Object.Instantiate(Resources.Load<GameObject>("GameUI"));
            server.Request(() => ClientContext.Instance.SwitchTo(ContextNodeType.Manor));
            // The city's screen, with the HUD, as the mode shows it once the city's level is in (its art is not here).
            GameUI.SwitchScreen("Manor", false, ManorMgr.Instance);
            server.Request(() => PlayerMessage.SendMailSendReq("1", "Gift", "text"));
            GameUICommon hud = GameUI.Common;
            TutorialMgr.Initialize(); // as GameCore's start does

            server.Request(() => hud.buttonMail.SendMessage("OnClick"));
            Assert.Equal("Mail", GameUI.CurrentScreen);
            var mail = Object.FindObjectOfType<GameScreenMail>();
            mail.mailRoot.GetComponentInChildren<UIMailListItem>().SendMessage("OnClick");
            Assert.True(mail.readPanel.gameObject.activeSelf);
            server.Request(() => mail.readPanel.btnClaim.SendMessage("OnClick"));
            // The server's answer to the claim takes the mail off the list.
            Assert.Null(mail.mailRoot.GetComponentInChildren<UIMailListItem>());
            Assert.Empty(MailMgr.Instance.GetMailList());

            mail.btnClose.SendMessage("OnClick");
            Assert.Equal("Manor", GameUI.CurrentScreen);
            server.Request(() => hud.buttonQuest.SendMessage("OnClick"));
            Assert.Equal("Quest", GameUI.CurrentScreen);
            // The quest screen asked for the quests and shows them at the server's answer.
            Assert.True(Object.FindObjectOfType<GameScreenQuest>().questRoot.gameObject.activeSelf);
        }
    }
}
