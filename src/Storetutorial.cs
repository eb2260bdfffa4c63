/*
 * Steps the store tutorial through a saved index, StoreTutorialforPlayer: each OnClickTutorial
 * call adds one and saves it to PlayerPrefs, and Update shows the panel for the current step. Step
 * 1 shows the money panel, 2 coins, 3 weapons, 4 player, 5 equip, 6 unequip, 7 ammo and 8 the
 * store arrow, and 9 hides all panels along with Button. A separate ammo hint appears after Level2
 * is completed, until AmmoTutorialint reads 1.
 */
using UnityEngine;

public class Storetutorial : MonoBehaviour {
	public GameObject StoreArrowtutorial;
	public GameObject TotalMoneyTutorial;
	public GameObject CoinsTutorial;
	public GameObject WeaponTutorial;
	public GameObject PlayerTutorial;
	public GameObject EquipTutorial;
	public GameObject UnequipTutorial;
	public GameObject AmmoTutorial;
	private int StoreTutorialforPlayer;
	public GameObject Button;
	public GameObject AmmoTutorialGameObject;
	public static int AmmoTutorialint = 0;
	// Use this for initialization
	void Start () {
		PlayerPrefs.GetInt ("StoreTutorialforPlayer");
		// The stored step carries progress across sessions; a missing key reads as 0, which starts
		// the tutorial from the beginning.
		StoreTutorialforPlayer = PlayerPrefs.GetInt ("StoreTutorialforPlayer");
		PlayerPrefs.GetInt ("AmmoTutorialint");
		AmmoTutorialint = PlayerPrefs.GetInt ("AmmoTutorialint");

		// The ammo hint appears only when Level2 is completed and its flag is still 0; Update
		// hides it again as soon as AmmoTutorialint reads 1.
		if(MadLevelManager.MadLevelProfile.IsCompleted("Level2"))
		{
			if (AmmoTutorialint == 0)// Not shown before..so show it.
			{	
				AmmoTutorialGameObject.SetActive (true);
				
			}
			
		}

		
		// Step 0 shows the same layout as step 1, but Update has no branch for 0, so Start sets it
		// here once.
		if(StoreTutorialforPlayer == 0)
		{
			
			StoreArrowtutorial.SetActive (false);
			TotalMoneyTutorial.SetActive (true);
			CoinsTutorial.SetActive (false);
			WeaponTutorial.SetActive (false);
			PlayerTutorial.SetActive (false);
			EquipTutorial.SetActive (false);
			UnequipTutorial.SetActive (false);
			AmmoTutorial.SetActive (false);
			
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		if(AmmoTutorialint == 1)
		{
			AmmoTutorialGameObject.SetActive (false);
		}
		// Each branch sets all eight panels, not only the one shown, so whatever the previous step
		// showed is turned off; past step 9 no branch matches and the last layout stays.
		if(StoreTutorialforPlayer == 1)
		{
			StoreArrowtutorial.SetActive (false);
			TotalMoneyTutorial.SetActive (true);
			CoinsTutorial.SetActive (false);
			WeaponTutorial.SetActive (false);
			PlayerTutorial.SetActive (false);
			EquipTutorial.SetActive (false);
			UnequipTutorial.SetActive (false);
			AmmoTutorial.SetActive (false);
		}		
		if(StoreTutorialforPlayer == 2)
		{
			StoreArrowtutorial.SetActive (false);
			TotalMoneyTutorial.SetActive (false);
			CoinsTutorial.SetActive (true);
			WeaponTutorial.SetActive (false);
			PlayerTutorial.SetActive (false);
			EquipTutorial.SetActive (false);
			UnequipTutorial.SetActive (false);
			AmmoTutorial.SetActive (false);
		}		
		if(StoreTutorialforPlayer == 3)
		{
			StoreArrowtutorial.SetActive (false);
			TotalMoneyTutorial.SetActive (false);
			CoinsTutorial.SetActive (false);
			WeaponTutorial.SetActive (true);
			PlayerTutorial.SetActive (false);
			EquipTutorial.SetActive (false);
			UnequipTutorial.SetActive (false);
			AmmoTutorial.SetActive (false);
		}		
		if(StoreTutorialforPlayer == 4)
		{
			StoreArrowtutorial.SetActive (false);
			TotalMoneyTutorial.SetActive (false);
			CoinsTutorial.SetActive (false);
			WeaponTutorial.SetActive (false);
			PlayerTutorial.SetActive (true);
			EquipTutorial.SetActive (false);
			UnequipTutorial.SetActive (false);
			AmmoTutorial.SetActive (false);
		}		
		if(StoreTutorialforPlayer == 5)
		{
			StoreArrowtutorial.SetActive (false);
			TotalMoneyTutorial.SetActive (false);
			CoinsTutorial.SetActive (false);
			WeaponTutorial.SetActive (false);
			PlayerTutorial.SetActive (false);
			EquipTutorial.SetActive (true);
			UnequipTutorial.SetActive (false);
			AmmoTutorial.SetActive (false);
		}		
		if(StoreTutorialforPlayer == 6)
		{
			StoreArrowtutorial.SetActive (false);
			TotalMoneyTutorial.SetActive (false);
			CoinsTutorial.SetActive (false);
			WeaponTutorial.SetActive (false);
			PlayerTutorial.SetActive (false);
			EquipTutorial.SetActive (false);
			UnequipTutorial.SetActive (true);
			AmmoTutorial.SetActive (false);
		}		
		if(StoreTutorialforPlayer == 7)
		{
			StoreArrowtutorial.SetActive (false);
			TotalMoneyTutorial.SetActive (false);
			CoinsTutorial.SetActive (false);
			WeaponTutorial.SetActive (false);
			PlayerTutorial.SetActive (false);
			EquipTutorial.SetActive (false);
			UnequipTutorial.SetActive (false);
			AmmoTutorial.SetActive (true);
		}		
		if(StoreTutorialforPlayer == 8)
		{
			StoreArrowtutorial.SetActive (true);
			TotalMoneyTutorial.SetActive (false);
			CoinsTutorial.SetActive (false);
			WeaponTutorial.SetActive (false);
			PlayerTutorial.SetActive (false);
			EquipTutorial.SetActive (false);
			UnequipTutorial.SetActive (false);
			AmmoTutorial.SetActive (false);
		}		
		// The final step hides every panel and Button as well.
		if(StoreTutorialforPlayer == 9)
		{
			StoreArrowtutorial.SetActive (false);
			TotalMoneyTutorial.SetActive (false);
			CoinsTutorial.SetActive (false);
			WeaponTutorial.SetActive (false);
			PlayerTutorial.SetActive (false);
			EquipTutorial.SetActive (false);
			UnequipTutorial.SetActive (false);
			AmmoTutorial.SetActive (false);
			Button.SetActive (false);
		}		
	}
	
	public void OnClickTutorial()
	{
		// Saving at once means a restart resumes at the new step; for example, a click at step 3
		// stores 4, and the next Update shows the player panel.
		StoreTutorialforPlayer ++;
		PlayerPrefs.SetInt ("StoreTutorialforPlayer", StoreTutorialforPlayer);				
	}
}
