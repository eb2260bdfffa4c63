/*
 * Equips the RocketLauncher weapon. Awake locates the right-hand weapon holder and the shoot pad
 * parent by tag. On the first run, it stores a starting RocketLauncher ammo of 5, using a
 * persisted flag to make the seeding one-time. The public Effect destroys one object per listed
 * gun and shoot-pad tag, then instantiates the RocketLauncher gun on the holder and its shoot pad
 * under the pad parent. It relies on the references found in Awake.
 */
using UnityEngine;

public class RocketLauncherCreator : MonoBehaviour {

    /// <summary>
    /// Transform prefab of the gun that Effect places on the holder.
    /// </summary>
    public Transform RocketLauncherGun;
    GameObject Rweaponholder;
    public GameObject RocketLauncherShootPad;
    GameObject ShootPadParent;
    /// <summary>
    /// Copy of the saved "RocketLauncherInitialBullet" flag; it is 0 until the starting ammo has
    /// been stored.
    /// </summary>
    public int RocketLauncherInitialBullet;



    // Use this for initialization
    void Awake()
    {

        // Each lookup yields one active tagged object or null. Both objects must be active at
        // Awake for Effect to work.
        Rweaponholder = GameObject.FindGameObjectWithTag("Rweaponholder");
        ShootPadParent = GameObject.FindGameObjectWithTag("ShootPadParent");

        PlayerPrefs.GetInt("RocketLauncherInitialBullet");
        // An unsaved key reads as 0, so this value alone decides whether ammo is seeded.
        RocketLauncherInitialBullet = PlayerPrefs.GetInt("RocketLauncherInitialBullet");


        if (RocketLauncherInitialBullet == 0)
        {
            // On first launch, the static RocketLauncherAmmo becomes 5 and is saved. Saving the
            // flag as 1 then prevents a reset on later loads.
            RocketLauncher.RocketLauncherAmmo = 5;
            PlayerPrefs.SetInt("RocketLauncherAmmo", RocketLauncher.RocketLauncherAmmo);
            RocketLauncherInitialBullet = 1;
            PlayerPrefs.SetInt("RocketLauncherInitialBullet", RocketLauncherInitialBullet);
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

        Destroy(GameObject.FindGameObjectWithTag("Shotgun"));
        // The launcher's own tag is cleared too, so pressing Effect again swaps in a fresh
        // launcher instead of a duplicate. Destroy is applied at frame end.
        Destroy(GameObject.FindGameObjectWithTag("RocketLauncher"));
        Destroy(GameObject.FindGameObjectWithTag("Mg35"));
        Destroy(GameObject.FindGameObjectWithTag("PlasmaCanon"));
        Destroy(GameObject.FindGameObjectWithTag("SubMachineGun"));
        Destroy(GameObject.FindGameObjectWithTag("AssaultRifle"));
        Destroy(GameObject.FindGameObjectWithTag("TriShotgun"));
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
        Destroy(GameObject.FindGameObjectWithTag("SniperShootPad"));
        Destroy(GameObject.FindGameObjectWithTag("RocketLauncherShootPad"));



        // Cloned at the holder's world position and rotation before being parented.
        Transform WeaponGun = Instantiate(RocketLauncherGun, Rweaponholder.transform.position, Rweaponholder.transform.rotation);

        // SetParent with world pose kept can adjust localScale, hence the explicit reset to 1 on
        // the next line.
        WeaponGun.transform.SetParent(Rweaponholder.transform);

        WeaponGun.transform.localScale = new Vector3(1, 1, 1);

        GameObject shootPadInstance;

        // Cloned at the prefab's own transform, then moved under ShootPadParent with its world
        // pose kept.
        shootPadInstance = Instantiate(RocketLauncherShootPad);

        shootPadInstance.transform.SetParent(ShootPadParent.transform);


    }
}
