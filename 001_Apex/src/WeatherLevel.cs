/// <summary>
/// Weather intensity levels from None at 0 up to High at 3.
/// </summary>
public enum WeatherLevel
{
    None,
    Low,
    Medium,
    High
}
