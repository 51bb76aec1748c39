using UnityEngine;
using Xunit;

namespace Tests.Screens
{
    using Assert = Xunit.Assert;

    public class AccountCityScreenTests
    {
        [Fact]
        public void The_player_center_renames_the_player_through_the_server_and_its_options_save_a_choice()
        {
            using var server = new Server.Connection();
            Object.Instantiate(Resources.Load<GameObject>("GameUI"));
            try
            {
                server.Request(() => ClientContext.Instance.SwitchTo(ContextNodeType.Manor));
                // What the HUD's settings button does.
                ClientContext.Instance.SwitchIn(ContextNodeType.PlayerCenter, "BI", "btn_player_setting");
                Assert.Equal("PlayerCenter", GameUI.CurrentScreen);
                var screen = Object.FindObjectOfType<GameScreenPlayer>();

                screen.btnEdit.SendMessage("OnClick");
                screen.inputName.value = "Ayla";
                server.Request(() => screen.btnUpdateName.SendMessage("OnClick"));
                Assert.Equal("Ayla", PlayerMgr.Instance.GetLocalPlayer().name);
                Assert.Equal("Ayla", screen.labelName.text);

                screen.btnSettings.SendMessage("OnClick");
                Assert.Equal("Options", GameUI.GetCurDialogName());
                Host.Step(0.02f);
                // A choice ticked in the dialog is saved by its okay button.
                var options = Object.FindObjectOfType<GameDialogOptions>();
                bool notification = PlayerMgr.Instance.GetCurGameSettings().notification;
                options.toggleRoot.Find("notification").SendMessage("OnClick");
                server.Request(() => options.btnOkay.SendMessage("OnClick"));
                Assert.Equal(!notification, PlayerMgr.Instance.GetCurGameSettings().notification);
            }
            finally
            {
                GameUI.Register(null);
            }
        }
    }
}
