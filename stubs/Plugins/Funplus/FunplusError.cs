// Stand-in for the platform SDK's FunplusError: the code and messages an SDK call fails with.
namespace Funplus
{
    public class FunplusError
    {
        public FunplusError(long errorCode, string errorMsg, string errorLocalizedMsg = null, string extra = null)
        {
            ErrorCode = errorCode;
            ErrorMsg = errorMsg;
            ErrorLocalizedMsg = errorLocalizedMsg ?? errorMsg;
            Extra = extra;
        }

        public long ErrorCode { get; private set; }

        public string ErrorMsg { get; private set; }

        public string ErrorLocalizedMsg { get; private set; }

        /// <summary>
        /// What the failure names besides its code, such as the social id an account is bound to.
        /// </summary>
        public string Extra { get; private set; }

        public long GetErrorCode()
        {
            return ErrorCode;
        }

        public string GetErrorMsg()
        {
            return ErrorMsg;
        }

        public string GetErrorLocalizedMsg()
        {
            return ErrorLocalizedMsg;
        }

        public override string ToString()
        {
            return "FunplusError(" + ErrorCode + ") " + ErrorMsg;
        }
    }
}
