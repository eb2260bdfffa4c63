using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Player health, stored in static fields so other scripts and UI can read it; it also drives the
/// star rating and the switch to the game-over scene.
/// </summary>
public class HealthPlayer : MonoBehaviour {
    public static float Health=100;
    public static int HealthSize=100;
    public Scrollbar HealthBar;
    public Text Healthtext;
    public GameObject PlayerDamagePrefab;
    public static int HealthNumberStar;//To decied how many stars
    public static float HalfHealth;//haveing 2 stars until this value
    public static float OneThirdHealth;//having 3 starts
    float deathfloat;
    Animator playeranim;
    
    void Start () {
        playeranim = GetComponent<Animator>();//get animator
        PlayerPrefs.GetInt("HealthSize");//get value
        HealthSize = PlayerPrefs.GetInt("HealthSize");
        PlayerPrefs.GetFloat("HealthPlayer");//get value
        Health = PlayerPrefs.GetFloat("HealthPlayer");
        // PlayerPrefs returns 0 for unsaved keys, so 0 means no upgrade has been bought and the
        // default of 100 applies.
        if(HealthSize==0){//before upgrad getting health value
            HealthSize = 100;
        }
        if (Health == 0)//befre upgradegetting health value
        {
            Health = 100;
            Healthtext.text = "Health:" + Health;//upddting for first time
            
        }
        Healthtext.text = "Health:" + Health;//upadting health text
        // The thresholds come from the starting health: with 150 health, above 75 gives 2 stars
        // and above 105 gives 3.
        HalfHealth = Health / 100 * 50;
        OneThirdHealth = Health/100 * 70;
        Debug.Log(HalfHealth);
        
	}
    // Update is called once per frame
    void Update () {
        HealthBar.size = Health / HealthSize;//hp bar progress update
        
        // Slow motion kicks in at 5 health or below and continues through the death animation.
        if (Health <= 5)
        {
            Time.timeScale = 0.5f;
        }
		if (Health <= 0)
        {
            playeranim.SetBool("dead", true);//play death anicamtion
            // Starts the 1.2 second death countdown. It re-arms if the timer ever drops to 0 or
            // below, so a long frame can restart it.
            if (deathfloat <= 0)
            {
                deathfloat = 1.2f;
            }
            if (deathfloat > 0)
            {
                deathfloat -= Time.deltaTime;
            }
            Debug.Log(deathfloat);
            // The scene loads once the countdown falls to 0.1 seconds or below, giving the death
            // animation time to play first.
            if (deathfloat <= 0.1f)
            {
                //will upload only once
                Social.ReportProgress("YOUR_ACHIEVEMENT_ID", 100.0f, (bool success) => {});//achievement for killing our own char

                SceneManager.LoadScene("GameOver");//loading run over scene
            }
		}
        if (Health > 0)//increasing number of stars
        {
            HealthNumberStar = 1;//1 star rule
            if (Health > HalfHealth) //2 rule
            {
                HealthNumberStar = 2;
                if (Health > OneThirdHealth) //3 star rule
                {
                    HealthNumberStar = 3;
                }
            }
        }
    }
    void OnTriggerEnter(Collider other)
    {
        if(Health>0)
        {
			// The hit effect removes itself after 1 second.
			GameObject damageprefab = Instantiate (PlayerDamagePrefab, other.transform.position, other.transform.rotation);
			Destroy (damageprefab, 1);
			// Any trigger contact deals the enemy's shared static damage, whatever the collider
			// is. Health can go below 0.
			Health -= Enemy.damageplayer;//damaing player from enemy script
			HealthBar.size = Health / HealthSize;
			Healthtext.text = "Health:" + Health;
			Debug.Log ("Harm");
		}
    }
    /// <summary>
    /// Boss damage path; it does the same bookkeeping as the trigger hit but takes the amount as an
    /// argument.
    /// </summary>
    public void DamagePlayer(float damagePlayer)//from boss script
    {
        if(Health>0)
        {
            Health-= damagePlayer;
            HealthBar.size = Health / HealthSize;
            Healthtext.text = "Health:" + Health;
            
        }
    }
}
