/*
 * Fires the assault rifle as a hitscan weapon. Each Shoot call re-finds the tagged fire point and
 * weapon object, spends one round of a static ammo count and saves it to PlayerPrefs, spawns a
 * short-lived muzzle flash and sound, and casts a ray from the fire point. The first collider hit
 * within range gets a metal or body impact effect chosen by its tag, and takes damage if it
 * carries Enemy. The shot ends by setting TimebetweenBullets.bulletTime to 0.2 s, which
 * HoldButtoneventHandler checks before it fires again while the button is held.
 */
using UnityEngine;

public class AssaultRifle : MonoBehaviour
{
    public int damagePerShot = 20;
    public float range = 100f;
    Ray shootRay;
    RaycastHit shootHit;
    GameObject firePoint;
    public GameObject AssaultRifleMuzzle;
    GameObject AssaultRiflePrefab;
    public GameObject HitPrefabMetal;
    public GameObject HitPrefabBody;
    public GameObject BulletShellPrefab;
    public AudioSource AssaultRifleAudio;

    /// <summary>
    /// Static, so the ammo button and this gun share one count; the 200 lasts only until Awake
    /// loads the saved value.
    /// </summary>
    public static int AssaultRifleAmmo = 200;

    private void Awake()
    {
        // GetInt returns 0 for a key that was never written, so a first run starts with no rounds
        // rather than 200.
        PlayerPrefs.GetInt("AssaultRifleAmmo");
        AssaultRifleAmmo = PlayerPrefs.GetInt("AssaultRifleAmmo");
    }

    private void Update()
    {
        firePoint = GameObject.FindGameObjectWithTag("firepoint");

    }

    public void Shoot()
    {
        
        firePoint = GameObject.FindGameObjectWithTag("firepoint");
        AssaultRiflePrefab = GameObject.FindGameObjectWithTag("AssaultRifle");
        if (AssaultRiflePrefab.tag == "AssaultRifle")
        {
       
            shootRay.origin = firePoint.transform.position;
            shootRay.direction = firePoint.transform.forward;
            Debug.DrawRay(transform.position, transform.forward);
            // With no rounds left, only the ray setup above runs: nothing is spawned, saved or
            // damaged, and the cooldown is not set.
            if (AssaultRifleAmmo > 0)
            {
                AssaultRifleAmmo = AssaultRifleAmmo - 1;
                PlayerPrefs.SetInt("AssaultRifleAmmo", AssaultRifleAmmo);
                GameObject assaultRifleMuzzle = Instantiate(AssaultRifleMuzzle, firePoint.transform.position, firePoint.transform.rotation);
                assaultRifleMuzzle.transform.localScale = new Vector3(1.1f, 0.75f, 1f);
                assaultRifleMuzzle.transform.SetParent(firePoint.transform);
                Destroy(assaultRifleMuzzle.gameObject, 0.1f);

                Debug.Log("we Can Shoot Bro");

                AudioSource shootsnd = Instantiate(AssaultRifleAudio);
                Destroy(shootsnd.gameObject, 2f);

                if (Physics.Raycast(shootRay, out shootHit, range))//this physics function looks for the first object that the ray hits because of the range passed
                {

                    Vector3 HitPoint = shootHit.point;
                    if (shootHit.collider.tag == "MetalEnemy")
                    {
                        GameObject BulletHitMetal = Instantiate(HitPrefabMetal, HitPoint, shootHit.transform.rotation);
                        Destroy(BulletHitMetal, 0.5f);

                    }

                    if (shootHit.collider.tag == "BodyEnemy")
                    {
                        GameObject BulletHitBody = Instantiate(HitPrefabBody, HitPoint, shootHit.transform.rotation);
                        Destroy(BulletHitBody, 0.5f);
                    }
                    // GetComponent looks only on the hit collider's own GameObject, so a collider
                    // whose Enemy sits on another object shows the effect but takes no damage.
                    Enemy health = shootHit.collider.GetComponent<Enemy>();

                    if (health != null)
                    {
                        health.DamageEnemy(damagePerShot);//this function subtracts damage from the passed damage from the shooting gun which is the damagePerShot

                    }
                }

                TimebetweenBullets.bulletTime = 0.2f;
            }
        }
    }
   
}
