/*
 * Builds each level situation from engine objects and the game's own scripts, advances time with
 * Host.Frame and Host.Run, and checks what the scripts leave in components, static fields,
 * PlayerPrefs, the active scene and the social platform. Scenes are put together with Obj, Blank,
 * Add, Wire, MakeEnemy and MakePlayer, which the helpers PickUp, RifleCreator, Body, Touch, Level,
 * KillWaves and Results combine into pickups, bodies, contacts, waves and result screens. Much
 * game state is static (ammo counts, health, stars, tutorial step, cooldown), so many tests set
 * what they rely on before starting. Objects are built first, then at least one frame runs before
 * the action under test.
 */
using System;
using System.Collections.Generic;
using System.Numerics;
using System.Reflection;
using AppodealAds.Unity.Api;
using GooglePlayGames;
using MadLevelManager;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;
using Vector3 = UnityEngine.Vector3;

// G1 to G13 of shared/JOBS.md: a level as its scene would hold it.
public class LevelTests : Play
{
    /// <summary>
    /// The player starts at x 0 with limits -2 and 2; pressing right is expected to set velocity x
    /// to 1, turn the body to a yaw of about 89 degrees and set the Run float to 1, and pressing
    /// left to flip the velocity to -1 and the yaw to about 271.
    /// </summary>
    [Fact]
    public void G1_Move_follows_the_buttons_and_stops_at_an_edge()
    {
        GameObject go = Obj("Player", "Player");
        Animator anim = go.AddComponent<Animator>();
        Rigidbody body = go.AddComponent<Rigidbody>();
        MoveRight move = go.AddComponent<MoveRight>();
        move.leftplayerposition = -2f;
        move.rightplayerposition = 2f;
        Host.Frame();

        move.OnRightButtonPointerdown();
        move.StartMoving(1f);
        Host.Frame();
        Assert.Equal(1f, body.velocity.x);
        Assert.Equal(89f, go.transform.eulerAngles.y, 1);
        Assert.Equal(1f, anim.GetFloat("Run"));

        // Three seconds at 1 unit per second would carry the player from 0 to 3, past the right
        // limit 2, so the script is expected to zero the velocity there; the range 2 to 2.1 allows
        // a little overshoot.
        Host.Run(3f);
        Assert.Equal(0f, body.velocity.x);
        Assert.InRange(go.transform.position.x, 2f, 2.1f);

        // Right is released before left is pressed, so the two buttons are never held together.
        move.OnRightButtonPointerup();
        move.OnLeftButtonPointerdown();
        move.StartMoving(-1f);
        Host.Frame();
        Assert.Equal(-1f, body.velocity.x);
        Assert.Equal(271f, go.transform.eulerAngles.y, 1);
    }

    /// <summary>
    /// The camera starts at depth -10 and follows the player; its right limit xPosRestrictionA is 8
    /// and its left limit xPosRestrictionB is -50.
    /// </summary>
    [Fact]
    public void G2_Camera_follows_with_look_ahead_within_its_limits()
    {
        Transform player = Obj("Player", "Player").transform;
        GameObject cam = Obj("Main Camera", "MainCamera");
        cam.transform.position = new Vector3(0f, 0f, -10f);
        Camera camera = cam.AddComponent<Camera>();
        cam.AddComponent<CameraScaling>();
        Camera2DFollow follow = cam.AddComponent<Camera2DFollow>();
        follow.target = player;
        follow.xPosRestrictionB = -50f;
        follow.xPosRestrictionA = 8f;
        Host.Frame();
        // CameraScaling is expected to set the aspect to 720 / 1024, about 0.703, on the first
        // frame.
        Assert.Equal(720f / 1024f, camera.aspect);

        player.position = new Vector3(1f, 0f, 0f);
        Host.Run(2f);
        // With the player at x 1 the camera is expected to move past 1.5, ahead of the target,
        // while keeping its own depth of -10.
        Assert.True(cam.transform.position.x > 1.5f, "the camera looks ahead of the player");
        Assert.Equal(-10f, cam.transform.position.z, 3);

        player.position = new Vector3(30f, -20f, 0f);
        Host.Run(6f);
        // The player at x 30 lies beyond the limit 8, so the camera is expected to stop at 8; its
        // y is expected at -1 even though the player is at -20.
        Assert.Equal(8f, cam.transform.position.x, 3);
        Assert.Equal(-1f, cam.transform.position.y, 3);

        // Destroy takes effect on the next frame; a new object tagged Player then appears, and
        // within a second follow.target must be that new transform, the tag being its only link to
        // the camera.
        Object.Destroy(player.gameObject);
        Host.Frame();
        Transform respawned = Obj("Player", "Player").transform;
        Host.Run(1f);
        Assert.Same(respawned, follow.target);
    }

    /// <summary>
    /// Each row: the creator script, the tags its gun and shoot pad carry, the gun class whose
    /// static ammo it fills, and the count granted on the first pickup. The Shotgun row has no ammo
    /// class, so the test checks the tutorial step instead.
    /// </summary>
    public static TheoryData<Type, string, string, Type, int> Creators => new TheoryData<Type, string, string, Type, int>
    {
        { typeof(Shotguncreator), "Shotgun", "ShotgunShootPad", null, 0 },
        { typeof(AssaultRifleCreator), "AssaultRifle", "AssaultRifleShootPad", typeof(AssaultRifle), 40 },
        { typeof(Mg35Creator), "Mg35", "Mg35ShootPad", typeof(Mg35), 50 },
        { typeof(PlasmaBusterCreator), "PlasmaBuster", "PlasmaBusterShootPad", typeof(PlasmaBuster), 5 },
        { typeof(PlasmaCanonCreator), "PlasmaCanon", "PlasmaCanonShootPad", typeof(PlasmaCanon), 40 },
        { typeof(RocketLauncherCreator), "RocketLauncher", "RocketLauncherShootPad", typeof(RocketLauncher), 5 },
        { typeof(SniperCreator), "Spiner", "SniperShootPad", typeof(Sniper), 40 },
        { typeof(SubMachineGunCreator), "SubMachineGun", "SubMachineGunShootPad", typeof(SubMachineGun), 50 },
        { typeof(TriShotGunCreator), "TriShotgun", "TriShotGunShootPad", typeof(TriShotGun), 25 },
    };

    [Theory, MemberData(nameof(Creators))]
    public void G3_Pick_up_a_gun(Type creatorType, string gunTag, string padTag, Type gun, int grant)
    {
        GameObject hand = Obj("hand", "Rweaponholder");
        GameObject pads = Obj("pads", "ShootPadParent");
        GameObject held = Obj("held gun", gunTag, hand.transform);
        GameObject heldPad = Obj("held pad", padTag, pads.transform);
        // The tutorial step is read first because a Shotgun pickup is expected to advance it by
        // one.
        int step = Tutorial.Tutporialint;
        Component creator = PickUp(creatorType, gunTag, padTag);
        // After one frame a gun's static ammo field and its PlayerPrefs key must both equal the
        // grant, for example 40 for AssaultRifle.
        Host.Frame();
        if (gun != null)
        {
            Assert.Equal(grant, (int)Static(gun, AmmoOf(gun)));
            Assert.Equal(grant, PlayerPrefs.GetInt(AmmoOf(gun)));
        }

        // Effect is called by reflection because the creator type varies by row.
        creatorType.GetMethod("Effect").Invoke(creator, null);
        Host.Frame();
        // The gun and pad held before must be destroyed, which the Object bool conversion reports
        // as false, and new objects with the same tags must sit under the hand and pad parents.
        Assert.False(held);
        Assert.False(heldPad);
        Assert.Same(hand.transform, GameObject.FindGameObjectWithTag(gunTag).transform.parent);
        Assert.Same(pads.transform, GameObject.FindGameObjectWithTag(padTag).transform.parent);
        if (gun == null)
        {
            Assert.Equal(step + 1, Tutorial.Tutporialint);
            return;
        }

        // With 7 rounds set in both the static field and the saved key, a second pickup must keep
        // 7 rather than resetting to the grant.
        Static(gun, AmmoOf(gun), 7);
        PlayerPrefs.SetInt(AmmoOf(gun), 7);
        PickUp(creatorType, gunTag, padTag);
        Host.Frame();
        Assert.Equal(7, (int)Static(gun, AmmoOf(gun)));
    }

    /// <summary>
    /// Adds the creator to a new object and fills each of its public GameObject or Transform
    /// fields: a field whose name contains ShootPad gets a blank tagged with the pad tag, any other
    /// one a blank tagged with the gun tag, and a Transform field receives that blank's transform.
    /// </summary>
    static Component PickUp(Type creatorType, string gunTag, string padTag)
    {
        Component creator = Add(Obj("pickup"), creatorType);
        foreach (FieldInfo f in creatorType.GetFields())
            if (f.FieldType == typeof(GameObject) || f.FieldType == typeof(Transform))
            {
                GameObject prefab = f.Name.Contains("ShootPad") ? Blank(padTag, padTag) : Blank(gunTag, gunTag);
                f.SetValue(creator, f.FieldType == typeof(Transform) ? (object)prefab.transform : prefab);
            }
        return creator;
    }

    /// <summary>
    /// The rifle pickup grants 40, and one purchase with 1000 coins is expected to bring the saved
    /// count to 80; a second RifleCreator then plays the next level's pickup, whose Effect must
    /// leave the static count at the saved 80.
    /// </summary>
    [Fact]
    public void Rifle_rounds_bought_survive_a_level_load_and_pickup()
    {
        Obj("hand", "Rweaponholder");
        Obj("pads", "ShootPadParent");
        RifleCreator();
        Host.Frame();
        GameMaster.TotalMoney = 1000;
        AssaultRifleAmmoButton store = Wire(Add<AssaultRifleAmmoButton>());
        Host.Frame();
        Host.Click(Hook(store, "AssaultRifleAmmobuy", "AssaultRifleAmmoBuy"));
        Assert.Equal(80, PlayerPrefs.GetInt("AssaultRifleAmmo"));

        AssaultRifleCreator nextLevel = RifleCreator();
        Host.Frame();
        nextLevel.Effect();
        Host.Frame();
        Assert.Equal(80, AssaultRifle.AssaultRifleAmmo);
    }

    /// <summary>
    /// Each call builds a new rifle with its script wired and a creator pointing at it, so a second
    /// call stands for the same pickup in a later level.
    /// </summary>
    static AssaultRifleCreator RifleCreator()
    {
        GameObject rifle = Blank("AssaultRifle", "AssaultRifle");
        Wire(rifle.AddComponent<AssaultRifle>());
        AssaultRifleCreator creator = Add<AssaultRifleCreator>();
        creator.AssaultRifleGun = rifle.transform;
        creator.AssaultRifleShootPad = Blank("pad");
        return creator;
    }

    /// <summary>
    /// Each row: gun class, prefab tag, the cooldown one shot is expected to leave in
    /// TimebetweenBullets.bulletTime, and whether that shot is expected to hurt the enemy 10 units
    /// ahead; the PlasmaCanon and Sniper rows are not.
    /// </summary>
    public static TheoryData<Type, string, float, bool> Guns => new TheoryData<Type, string, float, bool>
    {
        { typeof(Shotgun), "Shotgun", 1.2f, true },
        { typeof(AssaultRifle), "AssaultRifle", 0.2f, true },
        { typeof(Mg35), "Mg35", 0.2f, true },
        { typeof(PlasmaBuster), "PlasmaBuster", 1f, true },
        { typeof(PlasmaCanon), "PlasmaCanon", 0.2f, false },
        { typeof(Sniper), "Spiner", 0.1f, false },
        { typeof(SubMachineGun), "SubMachineGun", 0.15f, true },
        { typeof(TriShotGun), "TriShotgun", 1.5f, true },
    };

    [Theory, MemberData(nameof(Guns))]
    public void G4_Fire_a_gun(Type gun, string tag, float cooldown, bool dealsDamage)
    {
        string ammo = AmmoOf(gun);
        PlayerPrefs.SetInt("ShotGunBulletAtStart", 1);
        // Five rounds are saved so one shot is expected to leave 4 in both the static field and
        // PlayerPrefs.
        PlayerPrefs.SetInt(ammo, 5);
        GameObject prefab = Blank(tag, tag);
        // The three point objects are children of the prefab, so Instantiate copies them along
        // with the gun.
        foreach (string point in new[] { "firepoint", "BulletShellPoint", "MuzzleFirePoint" })
            Obj(point, point, prefab.transform);
        // The gun is wired on the prefab and then instantiated; Cloner's map redirects each field
        // that pointed at a prefab object to that object's copy, so the clone uses its own points.
        Component held = Object.Instantiate(Wire(Add(prefab, gun)));
        Enemy enemy = MakeEnemy(Obj("enemy", "BodyEnemy"));
        enemy.transform.position = new Vector3(0f, 0f, 10f);
        Host.Frame();
        // The spawn log and the cooldown are cleared so the shot is allowed and only its own
        // spawns are recorded.
        Spawned.names.Clear();
        TimebetweenBullets.bulletTime = 0f;

        gun.GetMethod("Shoot").Invoke(held, null);
        Assert.Equal(4, (int)Static(gun, ammo));
        Assert.Equal(4, PlayerPrefs.GetInt(ammo));
        Assert.Equal(cooldown, TimebetweenBullets.bulletTime);
        Assert.Contains(Spawned.names, n => n.Contains("Muzzle"));
        Assert.Contains(Spawned.names, n => n.Contains("Audio"));
        // A damaging shot is expected to take the enemy from 100 to 80.
        Assert.Equal(dealsDamage ? 80f : 100f, enemy.stats.Health);

        // With the count at 0 the shot must spawn nothing, leave the count at 0 and not change the
        // enemy's health.
        Static(gun, ammo, 0);
        Spawned.names.Clear();
        gun.GetMethod("Shoot").Invoke(held, null);
        Assert.Equal(0, (int)Static(gun, ammo));
        Assert.Empty(Spawned.names);
        Assert.Equal(dealsDamage ? 80f : 100f, enemy.stats.Health);
    }

    /// <summary>
    /// Each row pairs an ammo label script with the gun whose static count it shows; setting the
    /// count to 17 must show the text 17 after one frame.
    /// </summary>
    [Theory]
    [InlineData(typeof(AssaultRifleAmmo), typeof(AssaultRifle))]
    [InlineData(typeof(Mg35Ammo), typeof(Mg35))]
    [InlineData(typeof(PlasmaBusterAmmo), typeof(PlasmaBuster))]
    [InlineData(typeof(PlasmaCanonAmmo), typeof(PlasmaCanon))]
    [InlineData(typeof(RocketLauncherAmmo), typeof(RocketLauncher))]
    [InlineData(typeof(ShotgunAmmo), typeof(Shotgun))]
    [InlineData(typeof(SniperAmmo), typeof(Sniper))]
    [InlineData(typeof(SubMachineGunAmmo), typeof(SubMachineGun))]
    [InlineData(typeof(TriShotGunAmmo), typeof(TriShotGun))]
    public void G4_Ammo_text_shows_the_count(Type text, Type gun)
    {
        Text label = Add<Text>("ammo");
        Add(label.gameObject, text);
        Static(gun, AmmoOf(gun), 17);
        Host.Frame();
        Assert.Equal("17", label.text);
    }

    /// <summary>
    /// The rocket has a trigger collider of the default radius 0.5 and the enemy one of radius 2,
    /// so Physics.Step reports contact once their centres are within 2.5, with the rocket at z 7.5
    /// or more; starting from the firepoint at z 2, the rocket must cover at least 5.5 units in the
    /// 0.1 s run.
    /// </summary>
    [Fact]
    public void G5_Rocket_from_the_fire_button_flies_and_explodes()
    {
        PlayerPrefs.SetInt("RocketLauncherAmmo", 5);
        GameObject rocket = Blank("Rocket", "Rocket");
        rocket.AddComponent<Collider>().isTrigger = true;
        rocket.AddComponent<moveRocket>();
        Wire(rocket.AddComponent<ShellExplosion>());
        GameObject launcher = Blank("RocketLauncher", "RocketLauncher");
        Obj("firepoint", "firepoint", launcher.transform).transform.position = new Vector3(0f, 0f, 2f);
        RocketLauncher gun = launcher.AddComponent<RocketLauncher>();
        gun.Rocket = rocket;
        Object.Instantiate(Wire(gun));
        Enemy enemy = MakeEnemy(Obj("enemy"));
        enemy.gameObject.AddComponent<Rigidbody>();
        enemy.GetComponent<Collider>().radius = 2f;
        enemy.transform.position = new Vector3(0f, 0f, 10f);
        ShootingMecahnicsWithButton mechanics = Add<ShootingMecahnicsWithButton>("fire");
        mechanics.newButton = mechanics.gameObject.AddComponent<Button>();
        Host.Frame();

        // Shoot is called before the click; the click must go through, spend one of the 5 rounds
        // and put a Rocket-tagged object in the scene.
        mechanics.Shoot();
        Assert.True(Host.Click(mechanics.newButton));
        Assert.Equal(4, RocketLauncher.RocketLauncherAmmo);
        Assert.Equal(4, PlayerPrefs.GetInt("RocketLauncherAmmo"));
        Assert.True(GameObject.FindGameObjectWithTag("Rocket"));
        Host.Run(0.1f);
        // Within 0.1 s the rocket must be gone and the enemy left between 0.1 and 95 health, so
        // the hit neither misses nor kills.
        Assert.False(GameObject.FindGameObjectWithTag("Rocket"));
        Assert.InRange(enemy.stats.Health, 0.1f, 95f);
    }

    /// <summary>
    /// The shell is a trigger of radius 0.5 at the origin; near and beside are 0.55 away with
    /// radius 0.1, inside the 0.6 contact distance, while far at 3 is out of reach. bodiless sits 3
    /// away like far but has no Rigidbody, and it must stay at 100 while far falls to 60; the
    /// bodies at 0.55 lose 89 and the one at 3 loses 40.
    /// </summary>
    [Fact]
    public void Explosion_hurts_enemy_bodies_in_its_radius_less_with_distance_and_its_effect_goes()
    {
        GameObject shell = Obj("shell");
        shell.AddComponent<Collider>().isTrigger = true;
        Wire(shell.AddComponent<ShellExplosion>());
        Enemy near = Body(0.55f), beside = Body(-0.55f), far = Body(3f), bodiless = MakeEnemy(Obj("no body"));
        bodiless.GetComponent<Collider>().radius = 0.1f;
        bodiless.transform.position = new Vector3(0f, 0f, -3f);
        GameObject effect = Obj("effect");
        effect.AddComponent<Destroyexplosion>();
        Host.Frame();
        // Two bodies touch the shell at once, yet it explodes only on the first contact.
        Assert.Equal(11f, near.stats.Health, 1);
        Assert.Equal(11f, beside.stats.Health, 1);
        Assert.Equal(60f, far.stats.Health, 1);
        Assert.Equal(100f, bodiless.stats.Health);

        // The effect must still exist after 1.9 s and be gone by 2.1 s.
        Host.Run(1.9f);
        Assert.True(effect);
        Host.Run(0.2f);
        Assert.False(effect);
    }

    /// <summary>
    /// Builds an enemy with a Rigidbody and a radius 0.1 collider at z equal to distance; a
    /// negative distance places it behind the origin.
    /// </summary>
    static Enemy Body(float distance)
    {
        Enemy enemy = MakeEnemy(Obj("body"));
        enemy.gameObject.AddComponent<Rigidbody>();
        enemy.GetComponent<Collider>().radius = 0.1f;
        enemy.transform.position = new Vector3(0f, 0f, distance);
        return enemy;
    }

    [Fact]
    public void G6_Fire_controls_wait_for_the_cooldown()
    {
        Button shoot = Add<Button>("shoot");
        shoot.gameObject.AddComponent<TimebetweenBullets>();
        HoldButtoneventHandler hold = shoot.gameObject.AddComponent<HoldButtoneventHandler>();
        hold.OnButtonHeld = new UnityEvent();
        int fired = 0;
        // The listener counts each fire and restarts the 0.5 s cooldown, so holding through 0.6 s
        // is expected to fire once, not twice.
        hold.OnButtonHeld.AddListener(() => { fired++; TimebetweenBullets.bulletTime = 0.5f; });
        TimebetweenBullets.bulletTime = 0.5f;
        hold.SetPressed(true);
        Host.Frame();
        // While the cooldown runs, the button must not be interactable and nothing must have
        // fired.
        Assert.False(shoot.interactable);
        Assert.Equal(0, fired);
        Host.Run(0.6f);
        Assert.Equal(1, fired);
        // After release and a zero cooldown the button must be interactable again, with no extra
        // fire from the release.
        hold.SetPressed(false);
        TimebetweenBullets.bulletTime = 0f;
        Host.Frame();
        Assert.True(shoot.interactable);
        Assert.Equal(1, fired);

        // PlayerShooting sits at the origin; the blocker at z 5 stays on layer 0 and the target at
        // z 10 goes on the Shootable layer.
        Obj("gun").AddComponent<CompleteProject.PlayerShooting>();
        Enemy blocker = MakeEnemy(Obj("blocker"));
        blocker.transform.position = new Vector3(0f, 0f, 5f);
        Enemy target = MakeEnemy(Obj("target"));
        target.transform.position = new Vector3(0f, 0f, 10f);
        // GetMask gives an unknown name the next free index, 8 the first time since eight names
        // are listed, so the mask is 256 and Log2 turns it back into 8; Log2 still finds the index
        // if another test registered a name earlier.
        target.gameObject.layer = BitOperations.Log2((uint)LayerMask.GetMask("Shootable"));
        Input.SetButton("Fire1", true);
        Host.Run(0.2f);
        // Holding Fire1 for 0.2 s must hurt only the target, to 80, so the shot passes the blocker
        // that lies nearer on the same line.
        Assert.Equal(80f, target.stats.Health);
        Assert.Equal(100f, blocker.stats.Health);
    }

    /// <summary>
    /// The enemy starts 20 units out facing along x, with speed 10 and attack range 3; closing
    /// about 17 units takes 1.7 s, well inside the 3.5 s run, after which it must be attacking,
    /// have set AttackIntforShooting to 1 and stand 2.7 to 3 units from the player at the origin.
    /// </summary>
    [Fact]
    public void G7_Enemy_turns_runs_in_and_attacks_when_close()
    {
        Obj("Player", "Player");
        Enemy enemy = MakeEnemy(Obj("soldier", "Enemy"));
        enemy.transform.position = new Vector3(0f, 0f, 20f);
        enemy.transform.eulerAngles = new Vector3(0f, 90f, 0f);
        Chase chase = enemy.gameObject.AddComponent<Chase>();
        chase.SpeedMin = chase.SpeedMax = 10f;
        chase.AttackMin = chase.AttackMax = 3f;
        Animator anim = enemy.GetComponent<Animator>();
        Host.Run(0.5f);
        Assert.True(anim.GetBool("isRunning"));
        Assert.False(anim.GetBool("isAttacking"));

        Host.Run(3f);
        Assert.True(anim.GetBool("isAttacking"));
        Assert.Equal(1, Chase.AttackIntforShooting);
        Assert.InRange(enemy.transform.position.magnitude, 2.7f, 3f);
    }

    /// <summary>
    /// At 80 units, beyond 70, the zombie must stay idle and keep z at 80; moved to 60 it must
    /// switch to running and its z must drop within 0.2 s.
    /// </summary>
    [Fact]
    public void Zombie_stays_idle_beyond_70_units_and_runs_in_within()
    {
        Obj("Player", "Player");
        GameObject zombie = Obj("zombie");
        Animator anim = zombie.AddComponent<Animator>();
        ChaseZombie chase = zombie.AddComponent<ChaseZombie>();
        chase.SpeedMin = chase.SpeedMax = 100f;
        chase.AttackMin = chase.AttackMax = 2f;
        zombie.transform.position = new Vector3(0f, 0f, 80f);
        zombie.transform.eulerAngles = new Vector3(0f, 180f, 0f);
        Host.Run(0.5f);
        Assert.True(anim.GetBool("isIdle"));
        Assert.Equal(80f, zombie.transform.position.z);

        zombie.transform.position = new Vector3(0f, 0f, 60f);
        Host.Run(0.2f);
        Assert.True(anim.GetBool("isRunning"));
        Assert.True(zombie.transform.position.z < 60f);
    }

    /// <summary>
    /// With Range 3 the 40 draws must produce exactly 0, 1 and 2; were each draw uniform, a given
    /// value would be missing with chance (2/3)^40, about 9e-8.
    /// </summary>
    [Fact]
    public void Random_attack_picks_each_variant_within_its_range()
    {
        Animator animator = Add<Animator>();
        var attack = new RandomAttack { Range = 3 };
        var seen = new HashSet<int>();
        for (int i = 0; i < 40; i++)
        {
            attack.OnStateMachineEnter(animator, 0);
            seen.Add(animator.GetInteger("AttackInt"));
        }
        Assert.Equal(new HashSet<int> { 0, 1, 2 }, seen);
    }

    /// <summary>
    /// The soldier at z 10 and its gun point at z 9 both face the player at the origin; with
    /// AttackIntforShooting at 1 and a 0.5 s interval, the first hit must land between 0.4 and 0.55
    /// s and each hit take 2 health, 100 to 98 to 96.
    /// </summary>
    [Fact]
    public void Soldier_shoots_the_player_every_half_second_while_attacking()
    {
        MakePlayer(Vector3.zero);
        GameObject soldier = Obj("soldier");
        soldier.transform.position = new Vector3(0f, 0f, 10f);
        soldier.transform.eulerAngles = new Vector3(0f, 180f, 0f);
        soldier.AddComponent<Animator>();
        soldier.AddComponent<Collider>();
        ToonSoldierShooting shooting = soldier.AddComponent<ToonSoldierShooting>();
        shooting.ToonSoilderGunfirepoint = Obj("gun point", "Untagged", soldier.transform);
        shooting.ToonSoilderGunfirepoint.transform.position = new Vector3(0f, 0f, 9f);
        shooting.ToonSoilderGunfirepoint.transform.eulerAngles = new Vector3(0f, 180f, 0f);
        shooting.timeBetweenToonSoilderBullet = 0.5f;
        Wire(shooting);
        Chase.AttackIntforShooting = 1;
        Host.Run(0.4f);
        Assert.Equal(100f, HealthPlayer.Health);
        Host.Run(0.15f);
        Assert.Equal(98f, HealthPlayer.Health);
        Host.Run(0.5f);
        Assert.Equal(96f, HealthPlayer.Health);

        // Setting AttackIntforShooting back to 0 must stop the shots for a whole second.
        Chase.AttackIntforShooting = 0;
        Host.Run(1f);
        Assert.Equal(96f, HealthPlayer.Health);
    }

    /// <summary>
    /// The enemy deals 30: one touch takes health from 100 to 70, the text to Health:70, the bar
    /// size to 0.7 and the stars from 3 to 2.
    /// </summary>
    [Fact]
    public void G8_Player_is_hurt_by_touching_enemies_and_killed()
    {
        HealthPlayer player = MakePlayer(Vector3.zero);
        Enemy enemy = MakeEnemy(Obj("enemy", "Enemy"), damagePlayer: 30f);
        enemy.transform.position = new Vector3(0f, 0f, 10f);
        Host.Frame();
        Assert.Equal("Health:100", player.Healthtext.text);
        Assert.Equal(3, HealthPlayer.HealthNumberStar);

        Touch(enemy);
        Assert.Equal(70f, HealthPlayer.Health);
        Assert.Equal("Health:70", player.Healthtext.text);
        Assert.Equal(0.7f, player.HealthBar.size, 3);
        Assert.Equal(2, HealthPlayer.HealthNumberStar);

        // damageplayer is static, so raising it to 65 sets the next touch's damage: 70 - 65 = 5
        // leaves one star and slows time to 0.5 without killing.
        Enemy.damageplayer = 65f;
        Touch(enemy);
        Assert.Equal(1, HealthPlayer.HealthNumberStar);
        Assert.Equal(0.5f, Time.timeScale);
        Assert.False(player.GetComponent<Animator>().GetBool("dead"));

        // A third touch takes health below 0: the dead flag must be set at once, while the
        // GameOver scene must load only within the next 3 s, with the achievement reported at
        // 100.0.
        Touch(enemy);
        Assert.True(player.GetComponent<Animator>().GetBool("dead"));
        Assert.Equal("", SceneManager.GetActiveScene().name);
        Host.Run(3f);
        Assert.Equal("GameOver", SceneManager.GetActiveScene().name);
        Assert.Equal(100.0, ((Local)Social.Active).progress["YOUR_ACHIEVEMENT_ID"]);
    }

    /// <summary>
    /// Physics.Step reports a trigger only when a pair starts to overlap, so the object is put on
    /// the origin for one frame and taken back for another; the second frame ends the contact,
    /// letting the next Touch count as a new one.
    /// </summary>
    static void Touch(Component enemy)
    {
        Vector3 away = enemy.transform.position;
        enemy.transform.position = Vector3.zero;
        Host.Frame();
        enemy.transform.position = away;
        Host.Frame();
    }

    /// <summary>
    /// The bar's rect is 100 wide at x 200 for 100 health, so a 30 point hit is expected to slide
    /// it to 170. A second touch within the 1 s cooldown must not move it; after a second the next
    /// hit takes it to 140 with health 40, and the colour from r 153/255, g 1 to r 1, g 204/255.
    /// </summary>
    [Fact]
    public void Health_bar_slides_and_turns_red_with_a_cooldown_between_hits()
    {
        Player bar = Wire(Add<Player>());
        bar.gameObject.AddComponent<Collider>().isTrigger = true;
        bar.healthTransform.rect = new Rect(0f, 0f, 100f, 10f);
        bar.healthTransform.position = new Vector3(200f, 50f, 0f);
        bar.maxHealth = 100;
        bar.coolDown = 1f;
        Enemy enemy = MakeEnemy(Obj("enemy"), damagePlayer: 30f);
        enemy.transform.position = new Vector3(0f, 0f, 10f);
        Host.Frame();

        Touch(enemy);
        Assert.Equal(170f, bar.healthTransform.position.x, 2);
        Assert.Equal(153f / 255f, bar.visualHealth.color.r, 3);
        Assert.Equal(1f, bar.visualHealth.color.g, 3);
        Touch(enemy);
        Assert.Equal(170f, bar.healthTransform.position.x, 2);

        Host.Run(1f);
        Touch(enemy);
        Assert.Equal(140f, bar.healthTransform.position.x, 2);
        Assert.Equal(1f, bar.visualHealth.color.r, 3);
        Assert.Equal(204f / 255f, bar.visualHealth.color.g, 3);
        Assert.Equal("  Health :40", bar.healthText.text);
    }

    /// <summary>
    /// A hit from the object tagged player must lower the zombie's slider by 10, from 15 to 5; one
    /// from the object tagged Player must not, though the tags differ only in case. The next player
    /// hit would give -5, which the Slider clamps to 0, and the zombie must then be dead.
    /// </summary>
    [Fact]
    public void Health_text_follows_health_and_a_player_hit_lowers_the_slider()
    {
        Text text = Add<Text>();
        text.gameObject.AddComponent<PlayerHealthText>();
        HealthPlayer.Health = 42f;
        detectHit zombie = Wire(Add<detectHit>());
        zombie.gameObject.AddComponent<Animator>();
        zombie.gameObject.AddComponent<Collider>().isTrigger = true;
        zombie.healthbar.maxValue = 100f;
        zombie.healthbar.value = 15f;
        GameObject hand = Obj("hand", "player");
        hand.AddComponent<Collider>();
        hand.transform.position = new Vector3(0f, 0f, 10f);
        GameObject other = Obj("other", "Player");
        other.AddComponent<Collider>();
        other.transform.position = new Vector3(0f, 0f, 20f);
        Host.Frame();
        Assert.Equal("Health:42", text.text);

        Touch(hand.transform);
        Assert.Equal(5f, zombie.healthbar.value);
        Touch(other.transform);
        Assert.Equal(5f, zombie.healthbar.value);
        Assert.False(zombie.GetComponent<Animator>().GetBool("isDead"));
        Touch(hand.transform);
        Assert.True(zombie.GetComponent<Animator>().GetBool("isDead"));
    }

    /// <summary>
    /// Both enemies die at once from 100 damage: the first must play dead and lose its collider,
    /// stay past 1 s and be gone by 1.5 s, and together they must bring the money and its text to
    /// 20 and the boss bar from 300 to 100.
    /// </summary>
    [Fact]
    public void G9_Killed_enemy_drops_coins_after_its_death_clip()
    {
        Add<GameMaster>();
        Text money = Add<Text>("money");
        money.gameObject.AddComponent<MoneyText>();
        BossHealthBar boss = Wire(Add<BossHealthBar>());
        boss.HealthBoss = 300f;
        Enemy enemy = MakeEnemy(Obj("enemy", "Enemy")), second = MakeEnemy(Obj("second", "Enemy"));
        enemy.moneyDrop = 10;
        Host.Frame();

        enemy.DamageEnemy(100f);
        second.DamageEnemy(100f);
        Assert.Equal("dead", enemy.GetComponent<Animator>().playedState);
        Assert.False(enemy.GetComponent<Collider>().enabled);
        Host.Run(1f);
        Assert.True(enemy);
        Host.Run(0.5f);
        Assert.False(enemy);
        Assert.Equal(20, GameMaster.Money);
        Assert.Equal("20", money.text);
        Assert.Equal(100f, boss.BossHealth.value);
    }

    /// <summary>
    /// Two hits of 60 on a boss bar of 100: the first leaves it above 0 and reports nothing, and
    /// the second must bring it to 0 and report 5.0 for the achievement ID on the platform
    /// activated here.
    /// </summary>
    [Fact]
    public void Killing_the_boss_reports_its_achievement_once()
    {
        PlayGamesPlatform platform = PlayGamesPlatform.Activate();
        Social.localUser.Authenticate(null);
        BossHealthBar bar = Wire(Add<BossHealthBar>());
        bar.HealthBoss = 100f;
        Enemy boss = MakeEnemy(Obj("boss"));
        Host.Frame();
        boss.DamageEnemy(60f);
        Host.Frame();
        Assert.Empty(platform.progress);

        boss.DamageEnemy(60f);
        Host.Run(1f);
        Assert.Equal(0f, bar.BossHealth.value);
        Assert.Equal(5.0, platform.progress["ACHIEVEMENT_ID_PLACEHOLDER"]);
    }

    /// <summary>
    /// Loads the scene name Level4 so completion can be checked under that name; waves of the given
    /// sizes use the Soldier prefab, with a 0.3 s death clip, from one point 30 units out, at rate
    /// 4 with 1 s between waves.
    /// </summary>
    static WaveSpawner Level(params int[] waveSizes)
    {
        SceneManager.LoadScene("Level4");
        Add<GameMaster>();
        MakePlayer(Vector3.zero);
        GameObject soldier = Host.Prefab("Soldier");
        soldier.tag = "Enemy";
        MakeEnemy(soldier, clip: 0.3f);
        WaveSpawner spawner = Add<WaveSpawner>();
        spawner.spawnPoints = new[] { Obj("spawn").transform };
        spawner.spawnPoints[0].position = new Vector3(0f, 0f, 30f);
        spawner.timeBetweenWaves = 1f;
        spawner.waves = Array.ConvertAll(waveSizes, n => new WaveSpawner.Wave { enemy = soldier, count = n, rate = 4f });
        return spawner;
    }

    // The player's gun: shoots each enemy down as it comes, a frame after taking aim.
    class Gunner : MonoBehaviour
    {
        public int killed;
        Enemy aimed;
        /// <summary>
        /// An enemy is shot only when the same one, still alive, is found on two frames in a row;
        /// the bool test and == on Object treat a destroyed enemy as missing, so it is not counted
        /// twice.
        /// </summary>
        void Update()
        {
            GameObject found = GameObject.FindGameObjectWithTag("Enemy");
            Enemy enemy = found ? found.GetComponent<Enemy>() : null;
            if (enemy && enemy == aimed && enemy.stats.Health > 0) { enemy.DamageEnemy(100f); killed++; }
            aimed = enemy;
        }
    }

    /// <summary>
    /// Runs up to 60 frames per second asked for, 1200 for 20 s, stopping early once GameOver is
    /// the active scene, and returns how many enemies the gunner killed.
    /// </summary>
    static int KillWaves(float seconds)
    {
        Gunner gunner = Add<Gunner>();
        for (int frame = 0; frame < seconds * 60 && SceneManager.GetActiveScene().name != "GameOver"; frame++)
            Host.Frame();
        return gunner.killed;
    }

    /// <summary>
    /// Waves of 2 and 1 enemies: the gunner must kill 3, and the level must end in GameOver with 3
    /// stars, Level4 completed and 30 coins.
    /// </summary>
    [Fact]
    public void G10_Clearing_every_wave_rates_and_completes_the_level()
    {
        Level(2, 1);
        Assert.Equal(3, KillWaves(20f));
        Assert.Equal("GameOver", SceneManager.GetActiveScene().name);
        Assert.Equal(3, WaveSpawner.Starint);
        Assert.True(MadLevelProfile.IsCompleted("Level4"));
        Assert.Equal(30, GameMaster.Money);
    }

    [Fact]
    public void A_death_leaves_no_stars_and_the_level_not_completed()
    {
        // Starint starts at 3 so the test can see the death set it to 0.
        WaveSpawner.Starint = 3;
        Level(1);
        Host.Frame();
        // Health is set to 0 after the first frame; the waves are still run and 5 more seconds
        // allowed before the checks.
        HealthPlayer.Health = 0f;
        KillWaves(20f);
        Host.Run(5f);
        Assert.Equal("GameOver", SceneManager.GetActiveScene().name);
        Assert.Equal(0, WaveSpawner.Starint);
        Assert.False(MadLevelProfile.IsCompleted("Level4"));
    }

    /// <summary>
    /// Sets the star count and wires a result screen, then hides its three buttons so the checks
    /// see when the script shows them.
    /// </summary>
    static StarManegment Results(int stars)
    {
        WaveSpawner.Starint = stars;
        StarManegment result = Wire(Add<StarManegment>());
        foreach (GameObject button in new[] { result.NextButton, result.ReplayButton, result.LevelMapButton })
            button.SetActive(false);
        return result;
    }

    static bool ButtonsShown(StarManegment r) { return r.NextButton.activeSelf && r.ReplayButton.activeSelf && r.LevelMapButton.activeSelf; }

    [Fact]
    public void G11_Result_screen_plays_the_stars_in_turn_then_shows_the_buttons()
    {
        // Two stars: Victory and the first star must show on the first frame, the second star
        // within 1.5 s and the buttons between 1.5 and 2.9 s; the third star is never played.
        StarManegment result = Results(2);
        Host.Frame();
        Assert.True(result.Victory.activeSelf);
        Assert.False(result.Defeat.activeSelf);
        Assert.Equal("Star1anim", result.star1anim.playedState);
        Assert.Null(result.star2anim.playedState);

        Host.Run(1.5f);
        Assert.Equal("Star2anim", result.star2anim.playedState);
        Assert.False(ButtonsShown(result));
        Host.Run(1.4f);
        Assert.True(ButtonsShown(result));
        Assert.Null(result.star3anim.playedState);
    }

    [Fact]
    public void No_stars_show_the_defeat_and_the_buttons_at_once()
    {
        // No stars: Defeat and the buttons must show on the first frame with no star played.
        StarManegment result = Results(0);
        Host.Frame();
        Assert.True(result.Defeat.activeSelf);
        Assert.False(result.Victory.activeSelf);
        Assert.True(ButtonsShown(result));
        Assert.Null(result.star1anim.playedState);
    }

    [Fact]
    public void Three_stars_play_the_third_after_the_second()
    {
        // Three stars: the third star must start between 3.9 and 4.1 s, after the second, and the
        // buttons between 4.1 and 5.8 s.
        StarManegment result = Results(3);
        Host.Run(3.9f);
        Assert.Equal("Star2anim", result.star2anim.playedState);
        Assert.Null(result.star3anim.playedState);
        Host.Run(0.2f);
        Assert.Equal("Star3anim", result.star3anim.playedState);
        Assert.False(ButtonsShown(result));
        Host.Run(1.7f);
        Assert.True(ButtonsShown(result));
    }

    /// <summary>
    /// Seven videos watched, fewer than eight, so the double offer must show; clicking it must take
    /// money from 150 to 300 within 1.6 s, hide the offer and raise the count to 8, after which a
    /// new screen must keep the offer hidden.
    /// </summary>
    [Fact]
    public void G11_Rewarded_video_doubles_the_coins_while_fewer_than_eight_were_watched()
    {
        GameMaster.Money = 150;
        PlayerPrefs.SetInt("TotalNumberofRewardedVideoAd", 7);
        TwotimesReward reward = Wire(Add<TwotimesReward>());
        reward.TwoTimes.SetActive(false);
        Host.Frame();
        Assert.True(reward.TwoTimes.activeSelf);

        reward.OnClikcOnTwotimes();
        Host.Run(1.6f);
        Assert.Equal(300, GameMaster.Money);
        Assert.False(reward.TwoTimes.activeSelf);
        Assert.Equal(8, PlayerPrefs.GetInt("TotalNumberofRewardedVideoAd"));

        TwotimesReward next = Wire(Add<TwotimesReward>());
        next.TwoTimes.SetActive(false);
        Host.Frame();
        Assert.False(next.TwoTimes.activeSelf);
    }

    [Fact]
    public void G12_Pause_resume_and_replay()
    {
        // Resume gets the same pause image, music and buttons as Pause so that each can undo what
        // the other did.
        Pausebutton pause = Wire(Add<Pausebutton>());
        ResumeButton resume = Add<ResumeButton>();
        resume.PauseImage = pause.PauseImage;
        resume.LevelMusic = pause.LevelMusic;
        resume.ReplayButton = pause.ReplayButton;
        resume.resumeButton = pause.ResumeButton;
        resume.LevelmapButton = pause.LevelmapButton;
        Wire(resume);
        Add<ReplayFunction>().currentlevelreplaynumber = 12;
        ReplayButton replay = Wire(Add<ReplayButton>());
        // Level9 is marked completed to show that replay ignores saved progress: it must load
        // Level12, the number set on ReplayFunction, and save 12 under replaynumber.
        MadLevelProfile.SetCompleted("Level9", true);
        pause.LevelMusic.Play();
        Host.Frame();

        // Pausing must stop time, show one interstitial, pause the music and show all four pause
        // objects; resuming must undo each of these.
        pause.OnClickOnPause();
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal(new[] { Appodeal.INTERSTITIAL }, Appodeal.shown);
        Assert.False(pause.LevelMusic.isPlaying);
        Assert.True(pause.PauseImage.activeSelf && pause.ResumeButton.activeSelf && pause.ReplayButton.activeSelf && pause.LevelmapButton.activeSelf);

        resume.OnClickOnResume();
        Assert.Equal(1f, Time.timeScale);
        Assert.True(pause.LevelMusic.isPlaying);
        Assert.False(pause.PauseImage.activeSelf || pause.ResumeButton.activeSelf || pause.ReplayButton.activeSelf || pause.LevelmapButton.activeSelf);

        // Replay from the paused state must restore time to 1.
        pause.OnClickOnPause();
        replay.OnClickOnReplayButton();
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal("Level12", SceneManager.GetActiveScene().name);
        Assert.Equal(12, PlayerPrefs.GetInt("replaynumber"));
    }

    /// <summary>
    /// Each row: levels already completed, the replay number, and the level that must load; the
    /// completed levels never change the result, so Level9 completed with number 5 still loads
    /// Level5.
    /// </summary>
    [Theory]
    [InlineData("", 5, "Level5")]
    [InlineData("Level8", 9, "Level9")]
    [InlineData("Level9", 12, "Level12")]
    [InlineData("Level9", 5, "Level5")]
    [InlineData("Level9 Level18", 27, "Level27")]
    [InlineData("Level9 Level18 Level27", 30, "Level30")]
    [InlineData("Level9 Level18 Level27", 20, "Level20")]
    public void Replay_loads_the_level_just_played_whatever_the_progress(string completed, int level, string loaded)
    {
        foreach (string name in completed.Split(' ', StringSplitOptions.RemoveEmptyEntries))
            MadLevelProfile.SetCompleted(name, true);
        ReplayFunction.replaynumber = level;
        Wire(Add<ReplayButton>()).OnClickOnReplayButton();
        Assert.Equal(loaded, SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void G13_Level_tutorial_shows_the_inventory_then_the_shoot_hint()
    {
        // The step starts at 0 with the three hints hidden; the inventory and the button must
        // appear between 2.5 and 3.5 s.
        Tutorial.Tutporialint = 0;
        Tutorial tutorial = Wire(Add<Tutorial>());
        foreach (GameObject hint in new[] { tutorial.InventoryPic, tutorial.ShootTutorial, tutorial.TutorialButton })
            hint.SetActive(false);
        Host.Run(2.5f);
        Assert.False(tutorial.InventoryPic.activeSelf);
        Host.Run(1f);
        Assert.True(tutorial.InventoryPic.activeSelf);
        Assert.True(tutorial.TutorialButton.activeSelf);

        // The first click must hide the inventory, with the shoot hint shown only about 4 s later;
        // the second click must hide both the hint and the button.
        tutorial.OnCLickOnButton();
        Host.Frame();
        Assert.False(tutorial.InventoryPic.activeSelf);
        Assert.False(tutorial.ShootTutorial.activeSelf);
        Host.Run(4.1f);
        Assert.True(tutorial.ShootTutorial.activeSelf);

        tutorial.OnCLickOnButton();
        Host.Frame();
        Assert.False(tutorial.ShootTutorial.activeSelf);
        Assert.False(tutorial.TutorialButton.activeSelf);
    }
}
