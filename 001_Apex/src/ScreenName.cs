/*
 * Screen names used by the launcher. The title screen is shown by the loading screen: it is
 * handed a UIScreenLoadingPassby, which only the screen "Loading" (GameScreenLoading) takes.
 */
public class ScreenName
{
    public const string TitleDisclaimer = "Loading";
}
