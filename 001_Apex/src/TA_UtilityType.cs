/// <summary>
/// Tutorial utility actions that forbid or enable taps and gestures.
/// </summary>
public enum TA_UtilityType
{
    ForbidTap,
    EnableTap,
    ForbidGesture,
    EnableGesture
}
