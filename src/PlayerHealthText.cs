using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Mirrors the static health each frame, so it also reflects upgrades and damage made by other
/// scripts.
/// </summary>
public class PlayerHealthText : MonoBehaviour {
    Text healthText;//player health text 
	void Start () {
         
        healthText = GetComponent<Text>();
        healthText.text = "Health:" + HealthPlayer.Health.ToString();
    }
	
	// Update is called once per frame
	void Update () {
        healthText.text = "Health:" + HealthPlayer.Health.ToString();//making sure allways showing health
    }
}
