/// <summary>
/// The account service wrapper under the name some files give it: OFunplus holds it (Init,
/// Session, IsReady, Logout, ShowUserCenter, ShowConversation, TraceServiceMonitoring,
/// BindAccountResultHandler), and those files reach the same static members through this name.
/// </summary>
public class OIxnelix : OFunplus
{
    /// <summary>
    /// GameCore's start values, handed to OFunplus.Init by what they mean: the game key names the
    /// game, the client secret is its key, dev mode picks the sandbox and traces the SDK's steps,
    /// and monitoring runs when an analytics key is set. OFunplus has no advertising part.
    /// </summary>
    public static new void Init(string gameKey, string clientSecret, string analyticsKey, bool devMode, bool advertiseMode)
    {
        OFunplus.Init(gameKey, clientSecret, devMode ? "sandbox" : "production", !string.IsNullOrEmpty(analyticsKey), devMode);
    }
}
