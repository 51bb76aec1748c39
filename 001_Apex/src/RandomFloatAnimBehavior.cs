using UnityEngine;

/// <summary>
/// Writes a random float into an animator parameter each time the owning state is entered.
/// </summary>
public class RandomFloatAnimBehavior : StateMachineBehaviour
{
    //minimum of the random range
    public float randomMin = 0.0f;
    // maximum of the random range
    public float randomMax = 1.0f;
    //animator parameter name
    public string nameString = string.Empty;
    // hashed id of the animator parameter
    private int nameInt = 0;

    /// <summary>
    /// translate the animator parameter name to its hash
    /// </summary>
    private void OnEnable()
    {
        // the hashed value is used instead of the name to make it more efficient
        nameInt = UnityEngine.Animator.StringToHash(nameString);
    }

    /// <summary>
    /// called when the state is entered
    /// </summary>
    /// <param name="animator"></param>
    /// <param name="stateInfo"></param>
    /// <param name="layerIndex"></param>
    override public void OnStateEnter(UnityEngine.Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        SetStat(animator);
    }

    /// <summary>
    /// Set animation random vlaue
    /// </summary>
    /// <param name="animator"></param>
    private void SetStat(UnityEngine.Animator animator)
    {
        // takes two value and generates random value between them
        float randomInt = UnityEngine.Random.Range(randomMin, randomMax);
        // set animator value to our random value
        animator.SetFloat(nameInt, randomInt);
    }
}
