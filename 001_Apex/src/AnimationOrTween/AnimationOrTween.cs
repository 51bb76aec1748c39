/*
 * Enums for playing tweens and animations: direction of play, when to disable an object
 * afterwards, and how to treat a disabled object when play starts.
 */
namespace AnimationOrTween
{
    public enum Direction
    {
        /// <summary>
        /// Reverse is -1, Toggle 0, Forward 1, so the sign gives the direction.
        /// </summary>
        Reverse = -1,
        Toggle = 0,
        Forward = 1,
    }

    public enum DisableCondition
    {
        /// <summary>
        /// Uses the same signs as Direction: -1 after reverse, 1 after forward.
        /// </summary>
        DisableAfterReverse = -1,
        DoNotDisable = 0,
        DisableAfterForward = 1,
    }

    public enum EnableCondition
    {
        DoNothing = 0,
        EnableThenPlay,
        IgnoreDisabledState,
    }
}
