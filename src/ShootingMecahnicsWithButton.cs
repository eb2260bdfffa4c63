/*
 * Shoot looks up the object tagged RocketLauncher and adds that object's Shoot method as a
 * listener on newButton; if none is found, nothing is added.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShootingMecahnicsWithButton :MonoBehaviour {

	public Button newButton;
	RocketLauncher rocketlaunchershoot;
	
	void Start () {
	
	}
	
	public void Shoot() {
		if(GameObject.FindGameObjectWithTag("RocketLauncher"))
		{
			rocketlaunchershoot = GameObject.FindGameObjectWithTag("RocketLauncher").GetComponent<RocketLauncher>();
			newButton.onClick.AddListener (rocketlaunchershoot.Shoot);
		}
	}
	
}
