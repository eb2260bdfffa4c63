/*
 * Fires the Mg35 as a hitscan weapon. Each Shoot call re-finds the tagged fire point and weapon
 * object, spends and saves one round of a static ammo count, spawns a muzzle flash and a
 * one-second sound, and casts a ray up to range. The first collider hit gets an impact effect
 * chosen by its tag and, if it carries Enemy, takes damagePerShot. A 0.2 s bulletTime cooldown
 * follows each shot.
 */
using UnityEngine;

public class Mg35 : MonoBehaviour
{
    public int damagePerShot = 20;
    public float range = 100f;
    Ray shootRay;
    RaycastHit shootHit;
    GameObject firePoint;
    public GameObject Mg35Muzzle;
    GameObject Mg35Prefab;
    public GameObject HitPrefabMetal;
    public GameObject HitPrefabBody; 
    public GameObject BulletShellPrefab;
    public AudioSource Mg35Audio;

    /// <summary>
    /// Overwritten in Awake by the saved value, which is 0 when the key has never been written.
    /// </summary>
    public static int Mg35Ammo = 100;

    private void Awake()
    {
        PlayerPrefs.GetInt("Mg35Ammo");
        Mg35Ammo = PlayerPrefs.GetInt("Mg35Ammo");
    }

    private void Update()
    {
        firePoint = GameObject.FindGameObjectWithTag("firepoint");

    }

    public void Shoot()
    {
        
        firePoint = GameObject.FindGameObjectWithTag("firepoint");
        Mg35Prefab = GameObject.FindGameObjectWithTag("Mg35");
        if (Mg35Prefab.tag == "Mg35")
        {
       
            shootRay.origin = firePoint.transform.position;
            shootRay.direction = firePoint.transform.forward;
            // With an empty magazine, every effect, the damage and the cooldown are skipped.
            if (Mg35Ammo > 0)
            {
                Mg35Ammo = Mg35Ammo - 1;
                PlayerPrefs.SetInt("Mg35Ammo", Mg35Ammo);
                GameObject mg35Muzzle = Instantiate(Mg35Muzzle, firePoint.transform.position, firePoint.transform.rotation);
                mg35Muzzle.transform.localScale = new Vector3(0.53f, 0.65f, 0.89f);
                mg35Muzzle.transform.SetParent(firePoint.transform);
                Destroy(mg35Muzzle.gameObject, 0.1f);


                AudioSource shootsnd = Instantiate(Mg35Audio);
                Destroy(shootsnd.gameObject, 1f);
                if (Physics.Raycast(shootRay, out shootHit, range))//this physics function looks for the first object that the ray hits because of the range passed
                {

                    Vector3 HitPoint = shootHit.point;
                    if (shootHit.collider.tag == "MetalEnemy")//theres 3 colliders legs, and body so if i shoot at each enemy part it will instatiate a different bullet 
                    {
                        GameObject BulletHitMetal = Instantiate(HitPrefabMetal, HitPoint, shootHit.transform.rotation);
                        Destroy(BulletHitMetal, 0.5f);
                  
                    }

                    if (shootHit.collider.tag == "BodyEnemy")
                    {
                        GameObject BulletHitBody = Instantiate(HitPrefabBody, HitPoint, shootHit.transform.rotation);
                        Destroy(BulletHitBody, 0.5f);
                    }

                    // Damage depends only on an Enemy component on the hit collider's object, not
                    // on the tags above, so an untagged enemy collider still takes damage without
                    // an impact effect.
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
