// Stand-ins for the platform SDK's analytics (FunplusBi), monitoring (FunplusRum) and help desk
// (FunplusHelpshift) services: none is reachable from this machine, so what they are given goes
// nowhere and no help page opens.
namespace Funplus
{
    public class FunplusBi
    {
        private static readonly FunplusBi s_instance = new FunplusBi();

        public static FunplusBi Instance
        {
            get { return s_instance; }
        }

        public void TraceEvent(string eventName, string properties)
        {
        }
    }

    public class FunplusRum
    {
        private static readonly FunplusRum s_instance = new FunplusRum();

        public static FunplusRum Instance
        {
            get { return s_instance; }
        }

        public void TraceServiceMonitoring(string serviceName, string httpUrl, string httpStatus, int httpLatency, int requestSize, int responseSize)
        {
        }
    }

    public class FunplusHelpshift
    {
        private static readonly FunplusHelpshift s_instance = new FunplusHelpshift();

        public static FunplusHelpshift Instance
        {
            get { return s_instance; }
        }

        public void ShowFAQs()
        {
        }

        public void ShowConversation()
        {
        }
    }
}
