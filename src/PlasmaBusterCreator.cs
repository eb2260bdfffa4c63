/*
 * Equips the PlasmaBuster weapon. Awake finds the right-hand weapon holder and the shoot pad
 * parent by tag. On the first run, it also stores a starting PlasmaBuster ammo of 5 in
 * PlayerPrefs, guarded by a persisted flag. The public Effect destroys one object for each listed
 * gun and shoot-pad tag, then spawns the PlasmaBuster gun on the holder and its shoot pad under
 * the pad parent. Effect depends on both Awake lookups having succeeded.
 */
using UnityEngine;

public class PlasmaBusterCreator : MonoBehaviour
{

    /// <summary>
    /// Transform prefab that Effect clones at the weapon holder.
    /// </summary>
    public Transform PlasmaBusterGun;
    GameObject Rweaponholder;
    public GameObject PlasmaBusterShootPad;
    GameObject ShootPadParent;
    /// <summary>
    /// Mirrors the persisted "PlasmagunInitialBullet" flag; 0 means the starting ammo has not been
    /// written yet.
    /// </summary>
    public int PlasmagunInitialBullet;



    // Use this for initialization
    void Awake()
    {

        // FindGameObjectWithTag returns one active object or null, so both tagged objects must be
        // active when this Awake runs.
        Rweaponholder = GameObject.FindGameObjectWithTag("Rweaponholder");
        ShootPadParent = GameObject.FindGameObjectWithTag("ShootPadParent");

        PlayerPrefs.GetInt("PlasmagunInitialBullet");
        // A missing PlayerPrefs key reads as 0, which is how a first launch is detected.
        PlasmagunInitialBullet = PlayerPrefs.GetInt("PlasmagunInitialBullet");


        if (PlasmagunInitialBullet == 0)
        {
            // First launch sets the static PlasmaBusterAmmo to 5 and saves it. The flag is then
            // saved as 1, so this block never repeats while the prefs remain.
            PlasmaBuster.PlasmaBusterAmmo = 5;
            PlayerPrefs.SetInt("PlasmaBusterAmmo", PlasmaBuster.PlasmaBusterAmmo);
            PlasmagunInitialBullet = 1;
            PlayerPrefs.SetInt("PlasmagunInitialBullet", PlasmagunInitialBullet);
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

        // The tag list includes this weapon's own tag, so re-equipping replaces the existing
        // PlasmaBuster instead of stacking a second one. Destruction happens at frame end.
        Destroy(GameObject.FindGameObjectWithTag("Shotgun"));
        Destroy(GameObject.FindGameObjectWithTag("Mg35"));
        Destroy(GameObject.FindGameObjectWithTag("PlasmaCanon"));
        Destroy(GameObject.FindGameObjectWithTag("SubMachineGun"));
        Destroy(GameObject.FindGameObjectWithTag("RocketLauncher"));
        Destroy(GameObject.FindGameObjectWithTag("TriShotgun"));
        Destroy(GameObject.FindGameObjectWithTag("Spiner"));
        Destroy(GameObject.FindGameObjectWithTag("AssaultRifle"));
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



        // Spawned at the holder's world position and rotation, so parenting afterwards needs no
        // offset.
        Transform WeaponGun = Instantiate(PlasmaBusterGun, Rweaponholder.transform.position, Rweaponholder.transform.rotation);

        // With the default worldPositionStays, Unity may alter localScale, so the following line
        // forces a unit scale under the holder.
        WeaponGun.transform.SetParent(Rweaponholder.transform);

        WeaponGun.transform.localScale = new Vector3(1, 1, 1);

        GameObject shootPadInstance;

        // Cloned at the prefab's stored transform, then reparented under ShootPadParent with its
        // world pose kept.
        shootPadInstance = Instantiate(PlasmaBusterShootPad);

        shootPadInstance.transform.SetParent(ShootPadParent.transform);


    }
}
