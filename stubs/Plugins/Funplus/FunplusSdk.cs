// Stand-in for the platform SDK's FunplusSdk component: installing the SDK succeeds on this machine
// at once, with nothing to reach; the user info it is given goes nowhere.
using UnityEngine;

namespace Funplus
{
    public class FunplusSdk : MonoBehaviour
    {
        public interface IDelegate
        {
            void OnSdkInstallSuccess(string config);
            void OnSdkInstallError(FunplusError error);
        }

        private IDelegate m_delegate;
        private bool m_installed;

        public static FunplusSdk Instance { get; private set; }

        private void Awake()
        {
            Instance = this;
        }

        private void OnDestroy()
        {
            if (Instance == this)
                Instance = null;
        }

        public void SetGameObjectAndDelegate(string gameObjectName, IDelegate sdkDelegate)
        {
            m_delegate = sdkDelegate;
        }

        public void Install(string gameId, string gameKey, string environment)
        {
            m_installed = true;
            if (m_delegate != null)
            {
                m_delegate.OnSdkInstallSuccess(HSMiniJSON.Json.Serialize(new System.Collections.Generic.Dictionary<string, object>
                {
                    { "game_id", gameId },
                    { "environment", environment },
                }));
            }
        }

        public bool IsSdkInstalled()
        {
            return m_installed;
        }

        public void LogUserInfoUpdate(string serverId, string userId, string userName, string userLevel, string userVipLevel, bool isPaidUser)
        {
        }
    }
}
