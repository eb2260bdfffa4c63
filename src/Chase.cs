/*
 * Steers an enemy toward the Player-tagged object while it is within 70 units and alive. The enemy
 * turns smoothly toward the player and runs until close, then switches to its attack animation and
 * raises the static AttackIntforShooting flag that ToonSoldierShooting reads to start firing.
 */
using UnityEngine;

public class Chase : MonoBehaviour
{
    public GameObject Player;
    private Animator anim;
    public float SpeedMin;
    public float SpeedMax;
    public float AttackMin;
    public float AttackMax;
    private bool Collided;
    private Vector3 direction;
    /// <summary>
    /// Static, so every Chase writes one shared value and the last writer in a frame wins.
    /// </summary>
    public static int AttackIntforShooting;
    
    void Start()
    {
        Player = GameObject.FindGameObjectWithTag("Player");
        anim = GetComponent<Animator>();
    }
    
    void Update()
    {
        
        var enemyStats = GetComponent<Enemy>(); // get a refrence to the enemy script

        if (Vector3.Distance(Player.transform.position, transform.position) < 70 && enemyStats.stats.Health > 0)
        {

            direction = Player.transform.position - transform.position;

            transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.LookRotation(direction), 0.1f);
            anim.SetBool("isIdle", false);

            // Each check draws a fresh random distance, so when the gap lies between AttackMin and
            // AttackMax, both, one or neither branch may run; for example, with a range of 5 to 10
            // and a distance of 7, draws of 6 and 8 run both.
            if (direction.magnitude > Random.Range(AttackMin, AttackMax))//stop enemy getting to close to player
            {
                transform.Translate(Vector3.forward * Time.deltaTime * Random.Range(SpeedMin, SpeedMax));
                anim.SetBool("isRunning", true);
                anim.SetBool("isAttacking", false);

                AttackIntforShooting = 0;
            }

            if (direction.magnitude < Random.Range(AttackMin, AttackMax))
            {


                AttackIntforShooting = 1;

                transform.Translate(0, 0, 0);
                anim.SetBool("isRunning", false);


                anim.SetBool("isAttacking", true);

            }
        }
    }

     void OnTriggerEnter(Collider collider)
    {
        if(collider.tag == "Enemy")
        {
            Debug.Log("this is Hapenning");
            transform.Translate(0, 0, Random.Range(-0.1f,0.1f));
        }
    }
}
