using UnityEngine;
using UnityEngine.UI;

public class AssaultRifleAmmo : MonoBehaviour
{

	Text AssaultRifleAmmoText;
	// Use this for initialization
	void Start ()
	{
		AssaultRifleAmmoText = GetComponent<Text>();
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Reads the static ammo count each frame, so the text follows the value without any event.
		AssaultRifleAmmoText.text = AssaultRifle.AssaultRifleAmmo.ToString();
		
	}
}
