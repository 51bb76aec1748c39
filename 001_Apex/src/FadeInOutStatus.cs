/// <summary>
/// Seven fade modes: plain In, Out and InOut, and variants whose names tie them to a collision.
/// </summary>
public enum FadeInOutStatus
{
    In = 0,
    Out = 1,
    InOut = 2,
    In_OutAfterCollision = 3,
    InAfterCollision = 4,
    OutAfterCollision = 5,
    InOutAfterCollision = 6,
}
