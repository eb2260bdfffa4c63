/*
 * Runs Level1 without the editor and reports it on the console, exiting with 0 only when the
 * GameOver scene was reached and no script threw. All objects are built and wired between
 * Host.Reset and the first Host.Frame, which then calls the scripts' Awake, Start and Update.
 * After each frame the loop compares the shared static ammo, money and health values with the last
 * ones printed and writes a line for each change.
 */
using System;
using System.IO;
using MadLevelManager;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Does the engine's part for one level, as its scene would hold it: builds the objects, wires their
// fields as the editor would, then runs frames. The player picks up the shotgun and, while an enemy
// stands, fires whenever the cooldown lets the fire pad be pressed, until the waves are cleared or
// the player falls.
static class Program
{
    static int Main()
    {
        // Host also writes each caught script exception to Console.Error, so those are silenced
        // too; they are still listed from Host.errors at the end.
        Console.SetError(TextWriter.Null);   // the scripts' Debug.Log lines are the developer's, not the player's
        // Reset empties PlayerPrefs, where MadLevelProfile keeps completion, so the final Level1
        // answer comes from this run alone.
        Host.Reset();
        SceneManager.LoadScene("Level1");
        new GameObject("GameMaster").AddComponent<GameMaster>();

        GameObject player = new GameObject("Player") { tag = "Player" };
        player.AddComponent<Animator>();
        Collider body = player.AddComponent<Collider>();
        body.isTrigger = true;
        body.radius = 1f;
        HealthPlayer health = player.AddComponent<HealthPlayer>();
        health.HealthBar = new GameObject("Health bar").AddComponent<Scrollbar>();
        health.Healthtext = new GameObject("Health text").AddComponent<Text>();
        health.PlayerDamagePrefab = Host.Prefab("Blood");
        GameObject hand = new GameObject("Right hand") { tag = "Rweaponholder" };
        hand.transform.SetParent(player.transform);
        new GameObject("Fire pads") { tag = "ShootPadParent" };

        GameObject shotgun = Host.Prefab("Shotgun");
        shotgun.tag = "Shotgun";
        Shotgun gun = shotgun.AddComponent<Shotgun>();
        gun.MuzzleShotgun = Host.Prefab("Muzzle flash");
        gun.HitPrefabMetal = Host.Prefab("Sparks");
        gun.HitPrefabBody = Host.Prefab("Blood hit");
        gun.BulletShellPrefab = Host.Prefab("Shell");
        gun.ShotgunAudio = Host.Prefab("Shotgun sound").AddComponent<AudioSource>();
        GameObject firepoint = new GameObject("Fire point") { tag = "firepoint" };
        firepoint.transform.position = new Vector3(0f, 0f, 0.5f);
        firepoint.transform.SetParent(shotgun.transform);
        new GameObject("Shell point") { tag = "BulletShellPoint" }.transform.SetParent(shotgun.transform);
        GameObject pad = Host.Prefab("Shotgun fire pad");
        pad.tag = "ShotgunShootPad";
        pad.AddComponent<Button>().onClick.AddListener(gun.Shoot);
        pad.AddComponent<TimebetweenBullets>();
        Shotguncreator pickup = new GameObject("Shotgun pickup").AddComponent<Shotguncreator>();
        pickup.Shotgun = shotgun;
        pickup.ShotgunShootPad = pad;

        // A prefab is outside the scene, so this soldier's scripts never run and tag lookups skip
        // it; only the copies WaveSpawner instantiates fight.
        GameObject soldier = Host.Prefab("Soldier");
        soldier.tag = "Enemy";
        soldier.AddComponent<Animator>();
        soldier.AddComponent<Animation>().clip = new AnimationClip { length = 1f };
        soldier.AddComponent<Collider>().radius = 1f;
        soldier.AddComponent<Rigidbody>();
        Enemy enemy = soldier.AddComponent<Enemy>();
        enemy.DamagePlayer = 15f;
        Chase chase = soldier.AddComponent<Chase>();
        chase.SpeedMin = 2f;
        chase.SpeedMax = 3f;
        chase.AttackMin = chase.AttackMax = 1.8f;
        WaveSpawner spawner = new GameObject("Wave spawner").AddComponent<WaveSpawner>();
        Transform spawnPoint = new GameObject("Spawn point").transform;
        spawnPoint.position = new Vector3(0f, 0f, 25f);
        spawnPoint.eulerAngles = new Vector3(0f, 180f, 0f);
        spawner.spawnPoints = new[] { spawnPoint };
        spawner.timeBetweenWaves = 2f;
        // At 0.5 per second SpawnWave waits 1 / 0.5 = 2 s after each spawn. So once the 2 s
        // countdown ends, the first wave takes 4 s and the second 6 s. Each wave starts only after
        // the one before it is cleared.
        spawner.waves = new[]
        {
            new WaveSpawner.Wave { enemy = soldier, count = 2, rate = 0.5f },
            new WaveSpawner.Wave { enemy = soldier, count = 3, rate = 0.5f },
        };

        Host.Frame();
        pickup.Effect();
        Host.Frame();
        Console.WriteLine("Level1: picked up the shotgun, " + Shotgun.ShotgunAmmo + " shells.");

        int money = GameMaster.Money, shells = Shotgun.ShotgunAmmo;
        float shown = HealthPlayer.Health;
        // The 180 s cap bounds a run that never reaches GameOver: at 1/60 s a frame, that is 10800
        // frames.
        while (SceneManager.GetActiveScene().name != "GameOver" && Time.time < 180f)
        {
            GameObject firePad = GameObject.FindGameObjectWithTag("ShotgunShootPad");
            GameObject target = GameObject.FindGameObjectWithTag("Enemy");
            // Host.Click does nothing for an inactive or non-interactable pad, so pressing every
            // frame fires only as often as the button allows.
            if (firePad && target && target.GetComponent<Enemy>().stats.Health > 0) Host.Click(firePad.GetComponent<Button>());
            Host.Frame();
            if (Shotgun.ShotgunAmmo != shells) Console.WriteLine("Bang! Shells left: " + (shells = Shotgun.ShotgunAmmo));
            // A change that leaves Money off a multiple of the soldier's moneyDrop is not printed,
            // and money keeps its last printed value.
            if (GameMaster.Money != money && GameMaster.Money % enemy.moneyDrop == 0) Console.WriteLine("Enemy down. Money: " + (money = GameMaster.Money));
            if (HealthPlayer.Health != shown) Console.WriteLine("Hit! " + health.Healthtext.text + ((shown = HealthPlayer.Health) <= 0 ? ", the player falls." : ""));
        }

        Console.WriteLine("Scene loaded: " + SceneManager.GetActiveScene().name + " after " + Time.time.ToString("0.0") + " s");
        Console.WriteLine("Stars: " + WaveSpawner.Starint);
        Console.WriteLine("Level1 completed: " + MadLevelProfile.IsCompleted("Level1"));
        foreach (Exception error in Host.errors) Console.WriteLine("Script error: " + error.Message);
        // Running out of time leaves another scene active, which also gives 1.
        return Host.errors.Count == 0 && SceneManager.GetActiveScene().name == "GameOver" ? 0 : 1;
    }
}
