using UnityEngine;
using UnityEngine.UI;

public class Mg35Ammo : MonoBehaviour {

	Text Mg35AmmoText;
	 void Start () {
		
		Mg35AmmoText = GetComponent<Text> ();
		
	}
	
	// Update is called once per frame
	void Update () {
		 
		// Polled every frame because the static ammo count changes elsewhere without notice.
		Mg35AmmoText.text = Mg35.Mg35Ammo.ToString();
		
	}
}
