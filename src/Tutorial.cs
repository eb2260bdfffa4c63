/*
 * Runs a two-step tutorial from a static step counter and a countdown. Start sets the timer to 4,
 * and about 3 seconds later the inventory picture and button appear. A click moves to step 1 and
 * resets the timer to 5, so the shooting tip appears about 4 seconds later.
 */
using UnityEngine;

public class Tutorial : MonoBehaviour {
	public GameObject InventoryPic;
	public GameObject ShootTutorial;
	public static int Tutporialint;
	public static float timer = 1;
	public GameObject TutorialButton;	
	// Use this for initialization
	void Start () {
		
		timer = 4;
		
	}
	
	// Update is called once per frame
	void Update () {		
		// The countdown stops just under 1, so once it passes 1, the <= .99999 tests below stay
		// true on later frames.
		if (timer > 1)
		{
			timer = timer - Time.deltaTime;	
			
		}
		Debug.Log ((timer));
		
		if(timer <=.99999f && Tutporialint == 0)
		{
			Time.timeScale = 1;
			InventoryPic.SetActive (true);
			TutorialButton.SetActive (true);
			ShootTutorial.SetActive (false);
		}
		if(Tutporialint == 1)
		{
			Time.timeScale = 1;
			InventoryPic.SetActive (false);
		}
		if(timer <=.99999f && Tutporialint == 1)
		{
			Time.timeScale = 1;
			TutorialButton.SetActive (true);
			ShootTutorial.SetActive (true);
			
			
			
		}
		if(Tutporialint == 2)
		{
			Time.timeScale = 1;
			TutorialButton.SetActive (false);
			ShootTutorial.SetActive (false);
			
		}
		
		
		
		
		
		
	}
	public void OnCLickOnButton()
	{
		
		Tutporialint  ++;
		TutorialButton.SetActive (false);
		
		if(Tutporialint == 1)
		{
			Time.timeScale = 1;
			InventoryPic.SetActive (false);
			timer = 5;
		}
		
		
	}
}
