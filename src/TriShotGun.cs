/*
 * Fires the tri shotgun. Awake loads the static ammo count, and Update looks up the fire point
 * again every frame. Shoot needs a TriShotgun-tagged object. With ammo above zero, it spends and
 * saves one round, shows a scaled muzzle flash, plays a sound, and casts one ray up to range. A
 * hit shows a spark or blood effect by collider tag and applies damagePerShot to any Enemy on the
 * hit collider. The 1.5 cooldown is set whenever the tagged object exists, whether or not a round
 * was fired.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class TriShotGun : MonoBehaviour {
    public int damagePerShot = 20;
    public float range = 100f;
    float effectsDisplayTime=0.2f;
    Ray shootRay;
    RaycastHit shootHit;
    GameObject firePoint;
    float timer;
    /// <summary>
    /// This count is static and shared by every instance. It reads as 0 if the key has never been
    /// saved.
    /// </summary>
    public static int TriShotgunAmmo;
    public GameObject TriShotGunMuzzle;
    GameObject TriShotGunPrefab;
    public GameObject HitPrefabMetal;
    public GameObject HitPrefabBody;
    public GameObject BulletShellPrefab;
    public AudioSource TriShotgunAudio;
    void Awake ()
    {
        
        
        // The fire point is found here, refreshed in Update, and found again in Shoot, so the
        // newest tagged object is used.
        firePoint = GameObject.FindGameObjectWithTag ("firepoint");
     
        PlayerPrefs.GetInt("TriShotgunAmmo");
        TriShotgunAmmo = PlayerPrefs.GetInt("TriShotgunAmmo");
        
        
        
    }
    void Update ()
    {
        
        firePoint = GameObject.FindGameObjectWithTag ("firepoint");
        
    }
    public void Shoot()         // code for Shooting
    {
        firePoint = GameObject.FindGameObjectWithTag ("firepoint");
       
        TriShotGunPrefab = GameObject.FindGameObjectWithTag ("TriShotgun");
        
        // The lookup uses the same tag this line compares against.
        if (TriShotGunPrefab.tag == "TriShotgun") {
            shootRay.origin = firePoint.transform.position; // start point of raycast forward vector of fire point
            shootRay.direction = firePoint.transform.forward;		// fire point face
            Debug.DrawRay (transform.position, transform.forward); // draw 
            if (TriShotgunAmmo>0){
                TriShotgunAmmo -=1;
                // The count is saved immediately after the decrement.
                PlayerPrefs.SetInt ("TriShotgunAmmo", TriShotgunAmmo);
                
                GameObject muzzleflash = Instantiate (TriShotGunMuzzle, firePoint.transform.position, firePoint.transform.rotation);
                // The scale is set before parenting, and SetParent keeps world scale by default.
                // So this is the flash's world scale, and its local scale is derived from it.
                muzzleflash.transform.localScale = new Vector3(1.1f,1.2f,1.41f);
                muzzleflash.transform.SetParent(firePoint.transform);
                Destroy (muzzleflash.gameObject, 0.2f);
                AudioSource audio=Instantiate(TriShotgunAudio);
                Destroy(audio.gameObject,2f);
                // Only one ray is cast, so one shot reaches at most one collider.
                if (Physics.Raycast(shootRay,out shootHit,range)) {
                    Debug.Log ("we Can Shoot Bro");		// CODE FOR GetComponent
                    Vector3 hitPoint = shootHit.point;
                    
                    if(shootHit.collider.tag == "MetalEnemy")
                    {
                        GameObject SparkEffect = Instantiate(HitPrefabMetal, hitPoint,shootHit.transform.rotation);
                        
                        Destroy(SparkEffect, 0.5f);
                    }
                    // The two tag checks are independent. A collider with neither tag gets no
                    // effect but can still take damage below.
                    if(shootHit.collider.tag == "BodyEnemy")
                    {
                        GameObject BloodEffect= Instantiate(HitPrefabBody, hitPoint, shootHit.transform.rotation );
                        
                        Destroy(BloodEffect, 0.5f);
                    }

                    // An Enemy on the hit collider's object takes damagePerShot (20 by default).
                    Enemy enemy= shootHit.collider.GetComponent<Enemy> ();
                    if(enemy!=null){
                        enemy.DamageEnemy(damagePerShot);
                    }
                }}
            
            // This line sits outside the ammo check, so the 1.5 cooldown is set even when no round
            // was fired.
            TimebetweenBullets.bulletTime = 1.5f;
        }
        
    }
}
