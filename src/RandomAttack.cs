using UnityEngine;

//Script attached to the behaviour of mutanus (the zombie)
public class RandomAttack : StateMachineBehaviour
{
    public int Range;

    /// <summary>
    /// Picks a random attack variant each time the state machine is entered.
    /// </summary>
    public override void OnStateMachineEnter(Animator animator, int stateMachinePathHash)
    {
        //this calls a random attack position from 0 to a range that the user set in unity
        animator.SetInteger("AttackInt", Random.Range(0, Range));
    }
}
