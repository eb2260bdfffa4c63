/*
 * Equips the Sniper weapon. Awake finds the right-hand weapon holder and the shoot pad parent by
 * tag. On the first run, it also seeds Sniper ammo at 40 in PlayerPrefs behind a persisted flag.
 * The public Effect removes one object for each listed gun and shoot-pad tag, then clones the
 * Sniper gun onto the holder and its shoot pad under the pad parent. Effect depends on both
 * lookups made in Awake.
 */
using UnityEngine;

public class SniperCreator : MonoBehaviour {

    /// <summary>
    /// Transform prefab of the gun that Effect clones onto the holder.
    /// </summary>
    public Transform SniperGun;
    GameObject Rweaponholder;
    public GameObject SniperShootPad;
    GameObject ShootPadParent;
    /// <summary>
    /// Mirrors the saved "SniperInitialBullet" flag: 0 until the starting ammo is written, then 1.
    /// </summary>
    public int SniperInitialBullet;
    
    

    // Use this for initialization
    void Awake()
    {

        // Each lookup returns a single active tagged object or null. Effect uses both references
        // directly.
        Rweaponholder = GameObject.FindGameObjectWithTag("Rweaponholder");
        ShootPadParent = GameObject.FindGameObjectWithTag("ShootPadParent");

        PlayerPrefs.GetInt("SniperInitialBullet");
        // A missing key gives 0, which identifies the first launch.
        SniperInitialBullet = PlayerPrefs.GetInt("SniperInitialBullet");


        if (SniperInitialBullet == 0)
        {
            // First launch puts 40 into the static Sniper.SniperAmmo and the "SniperAmmo" key.
            // Saving the flag as 1 then stops later Awakes from resetting it.
            Sniper.SniperAmmo = 40;
            PlayerPrefs.SetInt("SniperAmmo", Sniper.SniperAmmo);
            SniperInitialBullet = 1;
            PlayerPrefs.SetInt("SniperInitialBullet", SniperInitialBullet);
        }
    }

    void Start()
    {
        
    }

    void Update()
    {
       
    }


    public void Effect()
    {

        // Up to one object per tag is destroyed, and only at the end of the frame, so the new gun
        // briefly coexists with the old one.
        Destroy(GameObject.FindGameObjectWithTag("Shotgun"));
        Destroy(GameObject.FindGameObjectWithTag("Mg35"));
        Destroy(GameObject.FindGameObjectWithTag("PlasmaCanon"));
        Destroy(GameObject.FindGameObjectWithTag("SubMachineGun"));
        Destroy(GameObject.FindGameObjectWithTag("RocketLauncher"));
        Destroy(GameObject.FindGameObjectWithTag("TriShotgun"));
        Destroy(GameObject.FindGameObjectWithTag("AssaultRifle"));
        Destroy(GameObject.FindGameObjectWithTag("Spiner"));
        Destroy(GameObject.FindGameObjectWithTag("PlasmaBuster"));



        //------------------------Destroying Old Prefabs---------------

        Destroy(GameObject.FindGameObjectWithTag("ShotgunShootPad"));
        Destroy(GameObject.FindGameObjectWithTag("AssaultRifleShootPad"));
        Destroy(GameObject.FindGameObjectWithTag("SubMachineGunShootPad"));
        Destroy(GameObject.FindGameObjectWithTag("Mg35ShootPad"));
        Destroy(GameObject.FindGameObjectWithTag("PlasmaBusterShootPad"));
        Destroy(GameObject.FindGameObjectWithTag("PlasmaCanonShootPad"));
        Destroy(GameObject.FindGameObjectWithTag("TriShotGunShootPad"));
        // Includes this weapon's own pad tag, so an existing sniper pad is replaced rather than
        // duplicated.
        Destroy(GameObject.FindGameObjectWithTag("SniperShootPad"));
        Destroy(GameObject.FindGameObjectWithTag("RocketLauncherShootPad"));



        // Placed at the holder's world position and rotation before parenting.
        Transform WeaponGun = Instantiate(SniperGun, Rweaponholder.transform.position, Rweaponholder.transform.rotation);

        // Keeping world pose on SetParent can change localScale, so the next line sets a unit
        // scale relative to the holder.
        WeaponGun.transform.SetParent(Rweaponholder.transform);

        WeaponGun.transform.localScale = new Vector3(1, 1, 1);

        GameObject shootPadInstance;

        shootPadInstance = Instantiate(SniperShootPad);

        // The pad keeps its world pose under ShootPadParent.
        shootPadInstance.transform.SetParent(ShootPadParent.transform);


    }
}
