/*
 * Opens the message box in two ways: as the answer to a server exception response, and through
 * GameUI.MessageBoxTop. It checks each reaches its own dialog name, Message or MessageTop, and
 * that its confirm leaves no dialog open.
 */
using net.velmevel.proto;
using UnityEngine;
using Xunit;

namespace Tests.Screens
{
    using Assert = Xunit.Assert;

    public class MessageBoxTests
    {
        // The box's confirm, a frame after it opened (its Start hooks the button).
        static void Confirm()
        {
            Host.Step(0.02f);
            Object.FindObjectOfType<GameDialogMessage>().buttonConfirm.SendMessage("OnClick");
        }

        [Fact]
        public void A_servers_exception_answer_opens_the_message_box_which_its_confirm_closes()
        {
            using var server = new Server.Connection();
            Object.Instantiate(Resources.Load<GameObject>("GameUI"));
            // An exception response with the SYSTEM error code and a description. Receive hands it
            // to the client's response path.
            var exception = new MsgProto { header = new MessageHeader { id = MessageId.MSG_EXCEPTION_RSP, err = ErrorCode.SYSTEM }, body = new MessageBody { exceptionRsp = new MsgExceptionRsp { description = "failed" } } };
            Network.ResponseTests.Receive(server.Client, exception);
            Assert.Equal("Message", GameUI.GetCurDialogName());

            Confirm();
            Assert.Null(GameUI.GetCurDialogName());
        }

        [Fact]
        public void A_box_on_top_closes_as_itself_on_its_confirm()
        {
            using var server = new Server.Connection();
            Object.Instantiate(Resources.Load<GameObject>("GameUI"));
            bool confirmed = false;
            // The fourth argument is the confirm callback, and the confirmed flag shows the
            // confirm button ran it. Success means the box actually opened.
            Assert.Equal(GameUI.OpenDialogResult.Success, GameUI.MessageBoxTop("update", null, null, () => confirmed = true));
            Assert.Equal("MessageTop", GameUI.GetCurDialogName());

            Confirm();
            Assert.True(confirmed);
            Assert.Null(GameUI.GetCurDialogName());
        }
    }
}
