// Stand-in for the platform SDK's FunplusAccount component: signing in with any account type opens a
// session for one local test account, kept for as long as the program runs; binding gives that
// account the new type; there is no user center to show.
using UnityEngine;

namespace Funplus
{
    public class FunplusAccount : MonoBehaviour
    {
        public interface IDelegate
        {
            void OnOpenSession(bool isLoggedIn);
            void OnLoginSuccess(FunplusSession session);
            void OnLoginError(FunplusError error);
            void OnLogout();
            void OnBindAccountSuccess(FunplusSession session);
            void OnBindAccountError(FunplusError error);
            void OnCloseUserCenter();
        }

        /// <summary>
        /// The id of the local test account.
        /// </summary>
        public const string TestAccountFpid = "local-test-account";

        /// <summary>
        /// The stand-in's own code for binding with no one signed in.
        /// </summary>
        public const long ErrorNotLoggedIn = 1001;

        private static FunplusSession s_session;

        private IDelegate m_delegate;

        public static FunplusAccount Instance { get; private set; }

        private void Awake()
        {
            Instance = this;
        }

        private void OnDestroy()
        {
            if (Instance == this)
                Instance = null;
        }

        public void SetGameObjectAndDelegate(string gameObjectName, IDelegate accountDelegate)
        {
            m_delegate = accountDelegate;
        }

        /// <summary>
        /// An account still signed in from before logs straight in; otherwise the session opens
        /// with no one signed in.
        /// </summary>
        public void OpenSession()
        {
            m_delegate.OnOpenSession(s_session != null);
            if (s_session != null)
                m_delegate.OnLoginSuccess(s_session);
        }

        public void Login(FunplusAccountType accountType)
        {
            s_session = NewSession(accountType);
            m_delegate.OnLoginSuccess(s_session);
        }

        public void Logout()
        {
            s_session = null;
            m_delegate.OnLogout();
        }

        public void BindAccount(FunplusAccountType accountType)
        {
            if (s_session == null)
            {
                m_delegate.OnBindAccountError(new FunplusError(ErrorNotLoggedIn, "No account is signed in."));
                return;
            }
            s_session = NewSession(accountType);
            m_delegate.OnBindAccountSuccess(s_session);
        }

        public void ShowUserCenter()
        {
            m_delegate.OnCloseUserCenter();
        }

        private static FunplusSession NewSession(FunplusAccountType accountType)
        {
            string platform = accountType.ToString().Replace("FPAccountType", string.Empty);
            return new FunplusSession(TestAccountFpid, accountType, platform, TestAccountFpid);
        }
    }
}
