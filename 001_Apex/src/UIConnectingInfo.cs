/// <summary>
/// Plain data holder carrying a single public text string.
/// </summary>
public class UIConnectingInfo
{
    public string text;
}
