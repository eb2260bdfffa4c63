/*
 * Equips the SubMachineGun weapon. Awake resolves the weapon holder and the shoot pad parent by
 * tag. On the first run, it also stores a starting SubMachineGun ammo of 50 in PlayerPrefs behind
 * a saved flag. The public Effect clears one object per listed gun and shoot-pad tag, then spawns
 * the prefab held in the Shotgun field on the holder and the SubMachineGun shoot pad under the pad
 * parent. Effect needs the Awake lookups to have found both objects.
 */
using UnityEngine;

public class SubMachineGunCreator : MonoBehaviour {


    /// <summary>
    /// Transform prefab that Effect clones onto the weapon holder.
    /// </summary>
    public Transform Shotgun;
    GameObject Rweaponholder;
    public GameObject SubMachineGunShootPad;
    GameObject ShootPadParent;
    /// <summary>
    /// Copy of the saved "SubMachineInitialBullet" flag; 0 means the ammo has not been seeded.
    /// </summary>
    public int SubMachineInitialBullet;



    // Use this for initialization
    void Awake()
    {

        // One active object per tag, or null. Effect dereferences both.
        Rweaponholder = GameObject.FindGameObjectWithTag("Rweaponholder");
        ShootPadParent = GameObject.FindGameObjectWithTag("ShootPadParent");

        PlayerPrefs.GetInt("SubMachineInitialBullet");
        // A never-saved key returns 0, so a fresh install runs the seeding branch exactly once.
        SubMachineInitialBullet = PlayerPrefs.GetInt("SubMachineInitialBullet");


        if (SubMachineInitialBullet == 0)
        {
            // First launch saves 50 to the static SubMachineGunAmmo and to "SubMachineGunAmmo",
            // then marks the flag as 1.
            SubMachineGun.SubMachineGunAmmo = 50;
            PlayerPrefs.SetInt("SubMachineGunAmmo", SubMachineGun.SubMachineGunAmmo);
            SubMachineInitialBullet = 1;
            PlayerPrefs.SetInt("SubMachineInitialBullet", SubMachineInitialBullet);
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
        // The "SubMachineGun" tag is cleared too, so re-equipping replaces the current one.
        // Destroy is deferred to frame end.
        Destroy(GameObject.FindGameObjectWithTag("SubMachineGun"));
        Destroy(GameObject.FindGameObjectWithTag("Mg35"));
        Destroy(GameObject.FindGameObjectWithTag("PlasmaCanon"));
        Destroy(GameObject.FindGameObjectWithTag("AssaultRifle"));
        Destroy(GameObject.FindGameObjectWithTag("RocketLauncher"));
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

        // Cloned at the holder's world pose, then parented under it.
        Transform WeaponGun = Instantiate(Shotgun, Rweaponholder.transform.position, Rweaponholder.transform.rotation);

        WeaponGun.transform.SetParent(Rweaponholder.transform);

        // SetParent keeps world pose and may rescale locally, so the scale is reset to 1.
        WeaponGun.transform.localScale = new Vector3(1, 1, 1);

        GameObject shootPadInstance;

        shootPadInstance = Instantiate(SubMachineGunShootPad);

        // The shoot pad keeps its world pose when moved under ShootPadParent.
        shootPadInstance.transform.SetParent(ShootPadParent.transform);


    }
}
