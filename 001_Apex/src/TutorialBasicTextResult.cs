/// <summary>
/// Result of a basic tutorial text request: waiting, sent, success, or missing text.
/// </summary>
public enum TutorialBasicTextResult
{
    Wait,
    Sent,
    Success,
    TextNoExist
}
