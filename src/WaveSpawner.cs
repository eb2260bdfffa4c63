using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using MadLevelManager;

/// <summary>
/// Spawns the level's waves of enemy prefabs at its spawn points, each wave after the one before is
/// cleared and a wait has passed. When the last wave is cleared while the player lives, it rates the
/// level from the player's stars, marks it completed and loads the result scene.
/// </summary>
public class WaveSpawner : MonoBehaviour
{
    [System.Serializable]
    public class Wave
    {
        public GameObject enemy;
        public int count;
        public float rate;//enemies spawned per second
    }

    public Wave[] waves;
    public Transform[] spawnPoints;
    public float timeBetweenWaves = 5f;
    public static int Starint;//stars shown by StarManegment, 0 is a defeat
    int nextWave;
    float waveCountdown;
    bool spawning;
    bool waveOut;
    bool levelDone;

    void Start()
    {
        // Reset at the level's start, so a death leaves 0 stars for the result screen.
        Starint = 0;
        waveCountdown = timeBetweenWaves;
    }

    void Update()
    {
        if (spawning || levelDone)
        {
            return;
        }
        if (waveOut)
        {
            // Enemies are removed by GameMaster.KillEnemy once their death clip ends.
            if (GameObject.FindGameObjectWithTag("Enemy") != null)
            {
                return;
            }
            waveOut = false;
            nextWave++;
            waveCountdown = timeBetweenWaves;
        }
        // The same wait comes before each wave and before the result, so the last coins are
        // counted first.
        waveCountdown -= Time.deltaTime;
        if (waveCountdown > 0)
        {
            return;
        }
        if (nextWave < waves.Length)
        {
            StartCoroutine(SpawnWave(waves[nextWave]));
        }
        else
        {
            levelDone = true;
            LevelCleared();
        }
    }

    IEnumerator SpawnWave(Wave wave)
    {
        spawning = true;
        for (int i = 0; i < wave.count; i++)
        {
            Transform spawnPoint = spawnPoints[Random.Range(0, spawnPoints.Length)];
            Instantiate(wave.enemy, spawnPoint.position, spawnPoint.rotation);
            yield return new WaitForSeconds(1f / wave.rate);
        }
        spawning = false;
        waveOut = true;
    }

    void LevelCleared()
    {
        if (HealthPlayer.Health <= 0)
        {
            return;
        }
        Starint = HealthPlayer.HealthNumberStar;
        MadLevelProfile.SetCompleted(SceneManager.GetActiveScene().name, true);
        SceneManager.LoadScene("GameOver");
    }
}
