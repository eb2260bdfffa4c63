using UnityEngine;

/// <summary>
/// Enemy health, damage and death timing; removed through GameMaster once the death clip ends.
/// </summary>
public class Enemy : MonoBehaviour
{
    public float DamagePlayer;//inpector enter values
    float Deathclipfloat;
    Animator anim;
    public int moneyDrop = 10;
    Animation deathClip;
    public EnemyStats stats = new EnemyStats();
    public static bool isEnemeyisDamaged;
    /// <summary>
    /// Static, so the last enemy to wake overwrites the value for all.
    /// </summary>
    public static float damageplayer = 5;//this is a placeholder
    public static float damgagetoenmyhealth;
    Collider Enemycollider;


    [System.Serializable]
    public class EnemyStats
    {
        public float Health = 100;
    }



    void Awake()
    {
        // Copies the inspector value to the static before any Start runs.
        damageplayer = DamagePlayer;
    }

    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
        deathClip = GetComponent<Animation>();
        Enemycollider = GetComponent<Collider>();

        // Needs an Animation component with a clip; the 0.2 seconds extra lets the clip finish.
        Deathclipfloat = deathClip.clip.length + 0.2f;//adding a delay so the death animation can finish
    }

    // Update is called once per frame
    void Update()
    {
        if (stats.Health <= 0)
        {
            // Counts down only after death; KillEnemy destroys the object, ending the countdown.
            Deathclipfloat -= Time.deltaTime;
            if (Deathclipfloat <= 0)
            {
                Debug.Log("we can get coin");
                GameMaster.KillEnemy(this);//refer to gamemaster script
            }
        }
           
    }

    public void DamageEnemy(float damage)
    {
        stats.Health -= damage;

        // Every enemy's damage also lowers the shared boss bar health, not only the boss's.
        BossHealthBar.health -= damage;

        if (stats.Health <= 0)
        {
            anim.Play("dead", -1, 0f);
            // Disabling the collider stops raycasts hitting the corpse and stops
            // ToonSoldierShooting firing.
            Enemycollider.enabled = false;

            anim.SetBool("isIdle", false);
            anim.SetBool("isRunning", false);
            anim.SetBool("isAttacking", false);
        }
    }

}
