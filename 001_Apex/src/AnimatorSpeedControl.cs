/// <summary>
/// Sets how fast a character's animation plays: paused, at the attack speed while an ability
/// plays, at the walking speed while it moves, otherwise at normal speed.
/// </summary>
public class AnimatorSpeedControl
{
    /// <summary>
    /// The move speed at which the walk animation plays at normal speed.
    /// </summary>
    private const float k_baseMoveSpeed = 4f;

    private readonly AnimatorProxy m_animator;

    public AnimatorSpeedControl(AnimatorProxy animator)
    {
        m_animator = animator;
        AbilitySpeedRatio = 1f;
        MoveSpeed = k_baseMoveSpeed;
    }

    public bool Pause { get; set; }

    public bool AbilityState { get; set; }

    public float AbilitySpeedRatio { get; set; }

    public bool MoveState { get; set; }

    public float MoveSpeed { get; set; }

    public void UpdateSpeed()
    {
        if (Pause)
        {
            m_animator.Speed = 0f;
        }
        else if (AbilityState)
        {
            m_animator.Speed = AbilitySpeedRatio;
        }
        else if (MoveState)
        {
            m_animator.Speed = MoveSpeed / k_baseMoveSpeed;
        }
        else
        {
            m_animator.Speed = 1f;
        }
    }
}
