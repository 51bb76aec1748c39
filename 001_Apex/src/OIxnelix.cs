/// <summary>
/// The account service wrapper under the name some files give it: OFunplus holds it (Init,
/// Session, IsReady, Logout, ShowUserCenter, ShowConversation, TraceServiceMonitoring,
/// BindAccountResultHandler), and those files reach the same static members through this name.
/// </summary>
public class OIxnelix : OFunplus
{
}
