/*
 * Lets an enemy soldier shoot at the player while the shared Chase attack flag is 1 and its own
 * collider is still enabled. A countdown runs only in that state. When it reaches zero, the
 * soldier spawns a muzzle flash, a shell and a sound, and casts a ray from its gun fire point. The
 * ray shows a hit effect on a Player-tagged collider and calls DamagePlayer on any HealthPlayer
 * found there.
 */
using UnityEngine;

public class ToonSoldierShooting : MonoBehaviour
{
    public int damagePerShot = 2;
    public float range = 100f;
    float timer;
    Ray shootRay;
    RaycastHit shootHit;
    private float effectsDisplayTime = 0.2f;
    public float effectSpawnRate = 10f;
    public GameObject ToonSoilderGunfirepoint;
    public GameObject EnemyBulletShellPoint; 
    private float timeToSpawnEffect;
    public GameObject MuzzleShotgun;
    public GameObject PlayerToonSoilderHitPrefab; 
    public GameObject BulletShellPrefab;
    private GameObject ShotgunPrefab;
    private int MetalLayer;
    private int BodyLayer;
    public AudioSource ToonSoilderShootAudio;
    public float timeBetweenToonSoilderBullet;
    private Collider EnemyCollider;
    private Animator anim;

    private void Awake()
    {
        anim = GetComponent<Animator>();
        EnemyCollider = GetComponent<Collider>();
    }

    void Update()
    {
        // Enemy.DamageEnemy disables its object's collider at zero health, so when both scripts
        // share an object a dead soldier stops firing. Because the flag is static, any Chase in
        // attack range turns on shooting for every soldier.
        if (Chase.AttackIntforShooting == 1 && EnemyCollider.enabled)//this is the shooting int im passing from the chase script
        {

            // The countdown pauses, rather than resets, while the flag is 0.
            timeBetweenToonSoilderBullet -= Time.deltaTime;
            
            if (timeBetweenToonSoilderBullet <= 0)
            {
                shootRay.origin = ToonSoilderGunfirepoint.transform.position;
                shootRay.direction = ToonSoilderGunfirepoint.transform.forward;
                Debug.DrawRay(ToonSoilderGunfirepoint.transform.position, ToonSoilderGunfirepoint.transform.forward);

                //shooting
                GameObject EnemyMuzzle = Instantiate(MuzzleShotgun, ToonSoilderGunfirepoint.transform.position, ToonSoilderGunfirepoint.transform.rotation);
                EnemyMuzzle.transform.localScale = new Vector3(0.3f, 0.4f, 0.3f);
                EnemyMuzzle.transform.SetParent(ToonSoilderGunfirepoint.transform);
                Destroy(EnemyMuzzle.gameObject, 0.2f);
                //shooting shell
                GameObject EnemyBulletShell = Instantiate(BulletShellPrefab, ToonSoilderGunfirepoint.transform.position, ToonSoilderGunfirepoint.transform.rotation);
                Destroy(EnemyBulletShell, 1.5f);

                AudioSource EnemyShootsnd = Instantiate(ToonSoilderShootAudio);
                Destroy(EnemyShootsnd.gameObject, 2f);



                if (Physics.Raycast(shootRay, out shootHit, range))//this physics function looks for the first object that the ray hits because of the range passed
                {
                    Debug.Log("we Can Shoot Bro");
                    Vector3 HitPoint = shootHit.point;
                    if (shootHit.collider.tag == "Player")
                    {
                    GameObject EnemyBulletHit = Instantiate(PlayerToonSoilderHitPrefab, HitPoint, shootHit.transform.rotation);
                        Destroy(EnemyBulletHit, 0.5f);
                    }
                    HealthPlayer healthplayer = shootHit.collider.GetComponent<HealthPlayer>();

                    if (healthplayer != null)
                    {
                  
                        healthplayer.DamagePlayer(damagePerShot);//this function subtracts damage from the passed damage from the shooting gun which is the damagePerShot

                    }
                }
                // Only the first shot waits for the inspector value; later shots come about every
                // 0.5 s, so a setting of 1 gives shots near 1 s, 1.5 s and 2 s.
                timeBetweenToonSoilderBullet = 0.5f;
            }
        }
    }
}
