/*
 * Drives an enemy toward the object tagged Player: within 70 units it turns toward the player and
 * either moves forward or attacks, setting Animator bools that pick the idle, running or attacking
 * state.
 */
using UnityEngine;

public class ChaseZombie : MonoBehaviour {
	public GameObject Player;
	public float SpeedMin;
	public float SpeedMax;
	public float AttackMin;
	public float AttackMax;
	private Animator anim;
	
	// Use this for initialization
	void Start () {
		Player = GameObject.FindGameObjectWithTag ("Player");
		anim = GetComponent<Animator> ();
	}
	void Update () {
		if(Vector3.Distance(Player.transform.position, transform.position) < 70.0f)
		{
			Vector3 direction = Player.transform.position - transform.position;
			transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.LookRotation(direction), 0.1f);
			anim.SetBool ("isIdle", false);
			// The attack range is drawn again each frame, so near that band the zombie may switch
			// between running and attacking.
			if(direction.magnitude > Random.Range (AttackMin, AttackMax))
			{
				transform.Translate (0,0, Random.Range ((SpeedMin/100), (SpeedMax/100)));
				anim.SetBool ("isRunning", true);
				anim.SetBool ("isAttacking", false);				
			}
			else
			{
				anim.SetBool ("isRunning", false);
				anim.SetBool ("isAttacking", true);
			}
		}
		else
		{
			anim.SetBool ("isIdle", true);
			anim.SetBool ("isRunning", false);
			anim.SetBool ("isAttacking", false);
		}
	}
}
