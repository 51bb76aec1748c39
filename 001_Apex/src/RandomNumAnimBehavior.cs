/*
 * On entering the state, writes a random integer from 0 to randonMax − 1 (0 to 99 by default) into
 * the animator int parameter whose hash OnEnable stores.
 */
using UnityEngine;

public class RandomNumAnimBehavior : StateMachineBehaviour {
    public int randonMax = 100;
    public string nameString = string.Empty;
    int nameInt = 0;
    private void OnEnable()
    {
        nameInt = UnityEngine.Animator.StringToHash(nameString);
    }
    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        SetStat(animator);
    }

     private void SetStat(Animator animator)
    {
        int randomInt = Random.Range(0, randonMax);
        animator.SetInteger(nameInt, randomInt);
    }



}
