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

        // Once the health that takes damage is gone, the kill is reported once and the bar stops.
        if (health <= 0) 
        {
   
            ((GooglePlayGames.PlayGamesPlatform)Social.Active).IncrementAchievement("ACHIEVEMENT_ID_PLACEHOLDER", 5, (bool success) => {
                });
            enabled = false;
        }

    }
}
