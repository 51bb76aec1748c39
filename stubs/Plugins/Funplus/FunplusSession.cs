// Stand-in for the platform SDK's FunplusSession: the signed-in account, its id and the
// social account bound to it.
namespace Funplus
{
    public class FunplusSession
    {
        public FunplusSession(string fpid, FunplusAccountType accountType, string snsPlatform, string snsId)
        {
            Fpid = fpid;
            AccountType = accountType;
            SnsPlatform = snsPlatform;
            SnsId = snsId;
        }

        public string Fpid { get; private set; }

        public FunplusAccountType AccountType { get; private set; }

        public string SnsPlatform { get; private set; }

        public string SnsId { get; private set; }

        public string GetFpid()
        {
            return Fpid;
        }
    }
}
