/*
 * Writes the static sniper ammo count into this object's Text every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class SniperAmmo : MonoBehaviour {

	Text SniperAmmoText;
	
	void Start () {
		SniperAmmoText = GetComponent<Text> ();
	}
	
	void Update () {
		SniperAmmoText.text = Sniper.SniperAmmo.ToString();
		
	}
}
