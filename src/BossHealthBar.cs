using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Drives the boss slider from a static health value that every Enemy.DamageEnemy call also lowers.
/// </summary>
public class BossHealthBar : MonoBehaviour
{
    public Slider BossHealth;
    public static float health;
    public float HealthBoss;

    // Start is called before the first frame update
    void Start()
    {
        // Resets the shared static each time this component starts, so one boss bar per scene is
        // assumed.
        health = HealthBoss;
        BossHealth.maxValue = health;
    }

    // Update is called once per frame
    void Update()
    {
        BossHealth.value = health;

        // Tests the inspector field, not the static health that takes damage.
        if (HealthBoss == 0) 
        {
   
            ((GooglePlayGames.PlayGamesPlatform)Social.Active).IncrementAchievement("ACHIEVEMENT_ID_PLACEHOLDER", 5, (bool success) => {
                });
        }

    }
}
