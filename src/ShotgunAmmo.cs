/*
 * Writes the static shotgun ammo count into this object's Text every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShotgunAmmo : MonoBehaviour {

	Text ShotgunAmmoText;

	void Start () {
		ShotgunAmmoText = GetComponent<Text> ();
	}

	void Update () {
		ShotgunAmmoText.text = Shotgun.ShotgunAmmo.ToString();

	}
}
