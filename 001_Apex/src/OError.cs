/*
 * Error value holding a code, a raw message and a localized message. It is built directly or from
 * a FunplusError, whose localized text is looked up under FUNPLUS_ERROR_ plus its code, for
 * example FUNPLUS_ERROR_12.
 */
using Funplus;

/// <summary>
/// IAP error.
/// </summary>
public class OError
{
    public long errorCode;
    public string errorMsg;
    public string errorLocalizedMsg;

    public OError() {}

    public OError(long errorCode, string errorMsg, string errorLocalizedMsg)
    {
        this.errorCode = errorCode;
        this.errorMsg = errorMsg;
        this.errorLocalizedMsg = errorLocalizedMsg;
    }

    public OError(FunplusError error)
    {
        errorCode = error.GetErrorCode();
        errorMsg = error.GetErrorMsg();
        errorLocalizedMsg = UIUtility.GetLocal("FUNPLUS_ERROR_" + error.GetErrorCode());
    }
}
