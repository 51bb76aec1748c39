/// <summary>
/// Tutorial lesson category: Main, Daily, Sub or Optional.
/// </summary>
public enum TutorialLessonType
{
    Main,
    Daily,
    Sub,
    Optional
}
