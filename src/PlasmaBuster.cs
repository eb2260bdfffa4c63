/*
 * Fires the plasma buster. Each Shoot call re-finds the fire point and weapon object, spends and
 * saves one round, and spawns a reversed muzzle flash, a plasma bullet object and a sound. It then
 * casts a ray that damages the first Enemy hit within range. Unlike the other guns, it spawns no
 * impact effect and sets a one-second bulletTime cooldown.
 */
using UnityEngine;

public class PlasmaBuster : MonoBehaviour
{
    public int damagePerShot = 20;
    public float range = 100f;
    Ray shootRay;
    RaycastHit shootHit;
    GameObject firePoint;

    /// <summary>
    /// Has no initializer, so the count is 0 until Awake loads the saved value, which is also 0 for
    /// a missing key.
    /// </summary>
    public static int PlasmaBusterAmmo ;

    public GameObject PlasmaBusterMuzzle;
    GameObject PlasmaBusterprefab;
    public GameObject PlasmaBullet;
    public AudioSource PlasmaBusterAudio;

    private void Awake()
    {
        firePoint = GameObject.FindGameObjectWithTag("firepoint");

        PlayerPrefs.GetInt("PlasmaBusterAmmo");
        PlasmaBusterAmmo = PlayerPrefs.GetInt("PlasmaBusterAmmo");
    }

    private void Update()
    {
 

    }

    public void Shoot()
    {
        
        firePoint = GameObject.FindGameObjectWithTag("firepoint");
        Debug.Log("yes Plasma Buster");
        PlasmaBusterprefab = GameObject.FindGameObjectWithTag("PlasmaBuster");
        if (PlasmaBusterprefab.tag == "PlasmaBuster")
        {
       
            shootRay.origin = firePoint.transform.position;
            shootRay.direction = firePoint.transform.forward;
            Debug.DrawRay(transform.position, transform.forward);
            if (PlasmaBusterAmmo > 0)
            {
                PlasmaBusterAmmo = PlasmaBusterAmmo - 1;
                PlayerPrefs.SetInt("PlasmaBusterAmmo", PlasmaBusterAmmo);
                GameObject PlasmaBusterMuzz = Instantiate(PlasmaBusterMuzzle, firePoint.transform.position, firePoint.transform.rotation);
                PlasmaBusterMuzz.transform.localScale = new Vector3(1f, 1f, 1.12f);
                // Turned 180 degrees about its own up axis after placement, so the flash faces
                // back against the fire point's forward direction.
                PlasmaBusterMuzz.transform.Rotate(0, 180, 0);
                PlasmaBusterMuzz.transform.SetParent(firePoint.transform);
                Destroy(PlasmaBusterMuzz.gameObject, 0.5f);

                // The spawned bullet is not scheduled for destruction here.
                GameObject BulletShell = Instantiate(PlasmaBullet, firePoint.transform.position, firePoint.transform.rotation);

                AudioSource shootsnd = Instantiate(PlasmaBusterAudio);
                Destroy(shootsnd.gameObject, 2f);

                if (Physics.Raycast(shootRay, out shootHit, range))
                {

                    Debug.Log("we Can Shoot Bro");

                    Vector3 HitPoint = shootHit.point;



                    Enemy health = shootHit.collider.GetComponent<Enemy>();

                    if (health != null)
                    {
                        health.DamageEnemy(damagePerShot);

                    }
                

                }

                TimebetweenBullets.bulletTime = 1f;
            }
        }
    }
}
