/*
 * Two xUnit tests drive the account side of the game. One opens the options dialog and round-trips
 * the player's game settings through PlayerMgr. The other takes sign-in from login to Ready,
 * starts a social bind that the sign-in SDK answers with an error, and feeds the server reply that
 * ends the bound-account query. Both call Game.Boot first and create the network client singleton
 * only if it is absent. Dispose destroys the core and client singletons afterwards so later tests
 * start without them.
 */
using Funplus;
using net.velmevel.proto;
using UnityEngine;
using Xunit;

namespace Tests.Account
{
    using Assert = Xunit.Assert;

    /// <summary>
    /// xUnit makes a new instance for each test and calls Dispose after it, so the teardown below
    /// runs once per test.
    /// </summary>
    public class AccountTests : System.IDisposable
    {
        // The core and the network client go with the test: a later client's Start would start the
        // whole core on a GameCore left here.
        public void Dispose()
        {
            // Each singleton is checked first, because not every test creates both; destroying its
            // GameObject removes the component with it.
            if (GameCore.Instance != null)
                Object.DestroyImmediate(GameCore.Instance.gameObject);
            if (ONetworkClient.Instance != null)
                Object.DestroyImmediate(ONetworkClient.Instance.gameObject);
        }

        [Fact]
        public void The_options_dialog_offers_the_account_buttons_and_its_choices_are_saved_and_read_back()
        {
            Game.Boot();
            // The client and core are created only when no instance is left, so a second copy is
            // not added.
            if (ONetworkClient.Instance == null)
                new GameObject("ONetworkClient").AddComponent<ONetworkClient>();
            if (GameCore.Instance == null)
                new GameObject("GameCore").AddComponent<GameCore>();
            BackgroundMusicMgr.Initialize();
            var dialog = new GameObject("Options").AddComponent<GameDialogOptions>();
            // The dialog's two buttons are supplied before OnOpen, which must leave both enabled
            // for the asserts that follow.
            dialog.btnFaceBook = new GameObject("Facebook").AddComponent<UIButton>();
            dialog.btnLogout = new GameObject("Logout").AddComponent<UIButton>();

            dialog.OnOpen(PlayerMgr.Instance);
            Assert.True(dialog.btnFaceBook.isEnabled);
            Assert.True(dialog.btnLogout.isEnabled);

            UIGameSettings settings = PlayerMgr.Instance.GetCurGameSettings();
            settings.notification = false;
            settings.enemyDeployTargetLines = false;
            settings.gameMode = 1;
            PlayerMgr.Instance.SaveGameSettings(settings);

            // Reading the settings again after SaveGameSettings checks what was stored: gameMode 1
            // and both flags false are expected back.
            UIGameSettings read = PlayerMgr.Instance.GetCurGameSettings();
            Assert.False(read.notification);
            Assert.False(read.enemyDeployTargetLines);
            Assert.Equal(1, read.gameMode);
            // What NotificationMgr reads.
            Assert.False(GameCore.Instance.UserMgr.Notification);
        }

        // The sign-in SDK's answer to a bind whose social account another player already holds.
        class BoundToAnother : FunplusAccount.IDelegate
        {
            public void OnBindAccountSuccess(FunplusSession session)
            {
                // Turns the bind's success into a bind error, code 2005 with a social account id,
                // sent to the OFunplus component on the SDK's target object; every other callback
                // does nothing.
                OFunplus.TargetObject.GetComponent<OFunplus>().OnBindAccountError(new FunplusError(2005, "bound", null, "sns-7"));
            }
            public void OnOpenSession(bool isLoggedIn) { }
            public void OnLoginSuccess(FunplusSession session) { }
            public void OnLoginError(FunplusError error) { }
            public void OnLogout() { }
            public void OnBindAccountError(FunplusError error) { }
            public void OnCloseUserCenter() { }
        }

        [Fact]
        public void The_reply_to_the_bind_check_reaches_the_sign_in_service_before_its_timeout()
        {
            Game.Boot();
            if (ONetworkClient.Instance == null)
                new GameObject("ONetworkClient").AddComponent<ONetworkClient>();
            // The start's ClientControl hears that sign-in is ready.
            var client = new GameObject("ClientControl").AddComponent<ClientControl>();
            OIxnelix.Init("game", "secret", "", true, false);
            OIxnelix.Login(FunplusAccountType.FPAccountTypeExpress);
            // The client goes once login is done, leaving only the sign-in state under test.
            Object.DestroyImmediate(client.gameObject);
            Assert.Equal(OFunplus.State.Ready, OIxnelix.CurrentState);

            // The delegate is swapped in after login, so only the bind below meets the
            // BoundToAnother answer.
            FunplusAccount.Instance.SetGameObjectAndDelegate("FunplusAccount", new BoundToAnother());
            OIxnelix.BindAccount(FunplusAccountType.FPAccountTypeFacebook);
            // Advancing the host by 0.1 seconds lets the bind and its error play out; the state
            // must then be the bound-account query, which waits on the server.
            Host.Step(0.1f);
            Assert.Equal(OFunplus.State.QueryingBoundSnsInfo, OIxnelix.CurrentState);

            // The server's reply carries the query's context back.
            UserMgr.HandleQueryUserInfoBySnsRsp(new MsgQueryUserInfoBySnsRsp { context = OFunplus.CONTEXT_QUERYING_BOUND_SNS_INFO, userId = "7", name = "Ayla", level = 12 });
            Assert.Equal(OFunplus.State.Ready, OIxnelix.CurrentState);
        }
    }
}
