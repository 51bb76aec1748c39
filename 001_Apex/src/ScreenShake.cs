/// <summary>
/// When a screen shake fires, on cast or execute, and how big.
/// </summary>
public enum ScreenShakePoint
{
    Cast,
    Execute
}

public enum ScreenShakeSize
{
    Small,
    Big
}
