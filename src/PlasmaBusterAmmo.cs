/*
 * Each frame, copies the static PlasmaBuster.PlasmaBusterAmmo count into this object's Text.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlasmaBusterAmmo : MonoBehaviour {

	Text PlasmaBusterAmmoText;
	 void Start () {
		
		PlasmaBusterAmmoText = GetComponent<Text> ();
		
	}
	
	// Update is called once per frame
	void Update () {
		 
		PlasmaBusterAmmoText.text = PlasmaBuster.PlasmaBusterAmmo.ToString();
		
	}
}
