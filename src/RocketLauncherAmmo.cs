using UnityEngine;
using UnityEngine.UI;

public class RocketLauncherAmmo : MonoBehaviour {

	Text RocketLauncherAmmoText;
	// Use this for initialization
	void Start () {
		 
		RocketLauncherAmmoText = GetComponent<Text> ();
		
	}
	
	// Update is called once per frame
	void Update () {
		 
		// Polled every frame, since ammo changes elsewhere in the static field.
		RocketLauncherAmmoText.text = RocketLauncher.RocketLauncherAmmo.ToString();
		
	}
}
