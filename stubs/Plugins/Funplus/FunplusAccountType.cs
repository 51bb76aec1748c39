// Stand-in for the platform SDK's FunplusAccountType: the kinds of account a player signs in with.
namespace Funplus
{
    public enum FunplusAccountType
    {
        FPAccountTypeUnknown = 0,
        FPAccountTypeExpress,
        FPAccountTypeFacebook,
        FPAccountTypeVK,
        FPAccountTypeWechat,
        FPAccountTypeGooglePlus,
        FPAccountTypeGameCenter,
    }
}
