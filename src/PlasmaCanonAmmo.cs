using UnityEngine;
using UnityEngine.UI;

public class PlasmaCanonAmmo : MonoBehaviour {

	Text PlasmaCanonAmmoText;
	 void Start () {
		
		PlasmaCanonAmmoText = GetComponent<Text> ();
		
	}
	
	// Update is called once per frame
	void Update () {
		 
		PlasmaCanonAmmoText.text = PlasmaCanon.PlasmaCanonAmmo.ToString();
		
	}
}
