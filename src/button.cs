/*
 * Runs a shop of nine balls. Ball 1 is owned from the start and can only be selected or
 * deselected, while balls 2 to 9 must first be bought with GameMaster.TotalMoney. Each ball's
 * state is a static integer: Start loads it from PlayerPrefs, the click handlers change it, and
 * Update saves it back and turns it into button visibility, text and interactability every frame.
 * Buying also records the ball number in Buyint, sets BuyTutorial.BuyTutorialint, and for balls 3
 * and 5 reports an achievement through Social. Because Update redraws from these integers, a
 * handler's own SetActive calls last only until the next frame.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;

/// <summary>
/// Holds one block of UI references and one static state integer per ball. Every Button, Text and
/// AudioSource must be assigned in the Inspector, or the first SetActive or Play call on a missing
/// one fails with an exception.
/// </summary>
public class button : MonoBehaviour
{
	//ball 1
    public Button Equip1;
    public Button Unequip1;
	/// <summary>
	/// Shown only while ball 1 is selected. Start hides it, and Update's state 0 branch shows it
	/// again.
	/// </summary>
	public Button Ammo;
	public Text EquipText1;

	/// <summary>
	/// Ball 1 state: 0 means selected and 1 means not selected. PlayerPrefs.GetInt returns 0 for a
	/// missing key, so a first run starts with ball 1 selected.
	/// </summary>
	public static int EquipInteger1;
	/// <summary>
	/// This one set of equip, unequip and buy sounds is shared by all nine balls.
	/// </summary>
	public AudioSource equipSOund;
	public AudioSource unequipSound;
	public AudioSource buySound;

	//ball 2
	public Button Buy2;
	public Button Equip2;
	public Button Unequip2;
	public Button Ammo2;
	public Text EquipText2;
	/// <summary>
	/// States for balls 2 to 9: 0 is not bought (also what a missing key loads as), 1 is bought but
	/// never selected, 2 is selected, and 3 is deselected after a selection. Being static, the
	/// value is shared by every instance of this component.
	/// </summary>
	public static int EquipInteger2;

	//ball 3
	public Button Buy3;
	public Button Equip3;
	public Button Unequip3;
	public Button Ammo3;
	public Text EquipText3;
	public static int EquipInteger3;

	//ball 4
	public Button Buy4;
	public Button Equip4;
	public Button Unequip4;
	public Button Ammo4;
	public Text EquipText4;
	public static int EquipInteger4;

	//ball 5
	public Button Buy5;
	public Button Equip5;
	public Button Unequip5;
	public Button Ammo5;
	public Text EquipText5;
	public static int EquipInteger5;

	//ball 6
	public Button Buy6;
	public Button Equip6;
	public Button Unequip6;
	public Button Ammo6;
	public Text EquipText6;
	public static int EquipInteger6;

	//ball 7
	public Button Buy7;
	public Button Equip7;
	public Button Unequip7;
	public Button Ammo7;
	public Text EquipText7;
	public static int EquipInteger7;

	//ball 8
	public Button Buy8;
	public Button Equip8;
	public Button Unequip8;
	public Button Ammo8;
	public Text EquipText8;
	public static int EquipInteger8;

	//ball 9
	public Button Buy9;
	public Button Equip9;
	public Button Unequip9;
	public Button Ammo9;
	public Text EquipText9;
	public static int EquipInteger9;

	/// <summary>
	/// Holds the number of the ball most recently bought, 2 to 9, and is saved under "Buyint".
	/// Start replaces the initializer 1, loading 0 if the key was never saved.
	/// </summary>
	public static int Buyint = 1;
	

	// Use this for initialization
	void Start ()
	{
		//ball 1
		Equip1.gameObject.SetActive (true);
		// Start hides every Unequip and Ammo button and every Equip button except ball 1's. The
		// first Update then shows the right ones from the loaded states.
		Unequip1.gameObject.SetActive (false);
		Ammo.gameObject.SetActive (false);
		PlayerPrefs.GetInt ("EquipInteger1");
		// Loads the saved state. Update writes the same key back every frame, so the two must keep
		// using identical key strings.
		EquipInteger1 = PlayerPrefs.GetInt ("EquipInteger1");

		//ball 2
		Equip2.gameObject.SetActive (false);
		Unequip2.gameObject.SetActive (false);
		Ammo2.gameObject.SetActive (false);
		PlayerPrefs.GetInt ("EquipInteger2");
		EquipInteger2 = PlayerPrefs.GetInt ("EquipInteger2");

		//ball 3
		Equip3.gameObject.SetActive (false);
		Unequip3.gameObject.SetActive (false);
		Ammo3.gameObject.SetActive (false);
		PlayerPrefs.GetInt ("EquipInteger3");
		EquipInteger3 = PlayerPrefs.GetInt ("EquipInteger3");

		//ball 4
		Equip4.gameObject.SetActive (false);
		Unequip4.gameObject.SetActive (false);
		Ammo4.gameObject.SetActive (false);
		PlayerPrefs.GetInt ("EquipInteger4");
		EquipInteger4 = PlayerPrefs.GetInt ("EquipInteger4");

		//ball 5
		Equip5.gameObject.SetActive (false);
		Unequip5.gameObject.SetActive (false);
		Ammo5.gameObject.SetActive (false);
		PlayerPrefs.GetInt ("EquipInteger5");
		EquipInteger5 = PlayerPrefs.GetInt ("EquipInteger5");

		//ball 6
		Equip6.gameObject.SetActive (false);
		Unequip6.gameObject.SetActive (false);
		Ammo6.gameObject.SetActive (false);
		PlayerPrefs.GetInt ("EquipInteger6");
		EquipInteger6 = PlayerPrefs.GetInt ("EquipInteger6");

		//ball 7
		Equip7.gameObject.SetActive (false);
		Unequip7.gameObject.SetActive (false);
		Ammo7.gameObject.SetActive (false);
		PlayerPrefs.GetInt ("EquipInteger7");
		EquipInteger7 = PlayerPrefs.GetInt ("EquipInteger7");

		//ball 8
		Equip8.gameObject.SetActive (false);
		Unequip8.gameObject.SetActive (false);
		Ammo8.gameObject.SetActive (false);
		PlayerPrefs.GetInt ("EquipInteger8");
		EquipInteger8 = PlayerPrefs.GetInt ("EquipInteger8");

		//ball 9
		Equip9.gameObject.SetActive (false);
		Unequip9.gameObject.SetActive (false);
		Ammo9.gameObject.SetActive (false);
		PlayerPrefs.GetInt ("EquipInteger9");
		EquipInteger9 = PlayerPrefs.GetInt ("EquipInteger9");

		PlayerPrefs.GetInt("Buyint");
		// Buyint is restored here but read nowhere in this class; the Buy handlers only overwrite
		// it.
		Buyint = PlayerPrefs.GetInt("Buyint");

	}

	/// <summary>
	/// Runs every frame. It first disables each Buy button the player can't afford, then for each
	/// ball saves the state to PlayerPrefs and applies the UI for it. A ball's if blocks test
	/// distinct values, so at most one runs per ball per frame, and a value outside them leaves
	/// that ball's UI unchanged.
	/// </summary>
	void Update ()
	{
		//OTHER BALLS THAN BALL 1
		if (GameMaster.TotalMoney < 500) { 
			// Each threshold equals the price charged in the matching Buy handler; for example, a
			// balance of 499 disables Buy2 here.
			Buy2.interactable = false;
		}

		if (GameMaster.TotalMoney < 2000) { 
			Buy3.interactable = false;
		}

		if (GameMaster.TotalMoney < 3500) { 
			Buy4.interactable = false;
		}

		if (GameMaster.TotalMoney < 5000) { 
			Buy5.interactable = false;
		}

		if (GameMaster.TotalMoney < 7500) { 
			Buy6.interactable = false;
		}

		if (GameMaster.TotalMoney < 10000) { 
			Buy7.interactable = false;
		}

		if (GameMaster.TotalMoney < 12500) { 
			Buy8.interactable = false;
		}

		if (GameMaster.TotalMoney < 15000) { 
			Buy9.interactable = false;
		}

		//BALL 1
		PlayerPrefs.SetInt ("EquipInteger1", EquipInteger1);
		// The SetInt above saves ball 1's state every frame, so a change made by a click handler
		// reaches PlayerPrefs on the next Update. State 1 only swaps the Equip and Unequip
		// buttons; OnclickonUnequip1 sets the SELECT text, hides Ammo and makes Equip1
		// interactable.
		if (EquipInteger1 == 1) {
			Equip1.gameObject.SetActive (true);
			Unequip1.gameObject.SetActive (false);
		}

		if (EquipInteger1 == 0) {
			// Keeps Equip1 visible but non-interactable with the SELECTED text, so it acts as a
			// label. This shows Equip1 again one frame after OnclickonEquip1 hides it.
			Equip1.gameObject.SetActive (true);
			Ammo.gameObject.SetActive (true);
			EquipText1.text = "SELECTED";
			Unequip1.gameObject.SetActive (true);
			Equip1.interactable = false;
		}

		//BALL2
		PlayerPrefs.SetInt ("EquipInteger2", EquipInteger2);
		// Ball 2 follows the four-state pattern used for balls 2 to 9: state 0 shows only the Buy
		// button.
		if (EquipInteger2 == 0) {
			Equip2.gameObject.SetActive (false);
			Buy2.gameObject.SetActive (true);
			Unequip2.gameObject.SetActive (false);
		} 
		// State 1 follows a purchase. It shows Equip but leaves the text and interactable as they
		// already are.
		if (EquipInteger2 == 1) {
			Equip2.gameObject.SetActive (true);
			Buy2.gameObject.SetActive (false);
			Unequip2.gameObject.SetActive (false);
		}
		if (EquipInteger2 == 2) {
			// State 2 turns the Equip button into a disabled SELECTED label next to Unequip and
			// the Ammo button.
			Equip2.gameObject.SetActive (true);
			Ammo2.gameObject.SetActive (true);
			EquipText2.text = "SELECTED";
			Buy2.gameObject.SetActive (false);
			Unequip2.gameObject.SetActive (true);
			Equip2.interactable = false;
		}
		if (EquipInteger2 == 3) {
			// State 3 differs from state 1 by resetting the text to SELECT. For ball 2 it leaves
			// Ammo2 and interactable as OnclickonUnequip2 set them.
			Equip2.gameObject.SetActive (true);
			EquipText2.text = "SELECT";
			Buy2.gameObject.SetActive (false);
			Unequip2.gameObject.SetActive (false);
		}

		//BALL3
		PlayerPrefs.SetInt ("EquipInteger3", EquipInteger3);
		if (EquipInteger3 == 0) {
			Equip3.gameObject.SetActive (false);
			Buy3.gameObject.SetActive (true);
			Unequip3.gameObject.SetActive (false);
		} 
		if (EquipInteger3 == 1) {
			Equip3.gameObject.SetActive (true);
			Buy3.gameObject.SetActive (false);
			Unequip3.gameObject.SetActive (false);
		}
		if (EquipInteger3 == 2) {
			Equip3.gameObject.SetActive (true);
			Ammo3.gameObject.SetActive (true);
			EquipText3.text = "SELECTED";
			Buy3.gameObject.SetActive (false);
			Unequip3.gameObject.SetActive (true);
			Equip3.interactable = false;
		}
		if (EquipInteger3 == 3) {
			// From ball 3 on, state 3 also hides the Ammo button in this branch.
			Ammo3.gameObject.SetActive (false);
			EquipText3.text = "SELECT";
			Equip3.gameObject.SetActive (true);
			Buy3.gameObject.SetActive (false);
			Unequip3.gameObject.SetActive (false);
		}
		//BALL4
		PlayerPrefs.SetInt ("EquipInteger4", EquipInteger4);
		// Ball 4 uses the same four states. Its Buy button is disabled below 3500 by the check at
		// the top of Update.
		if (EquipInteger4 == 0) {
			Equip4.gameObject.SetActive (false);
			Buy4.gameObject.SetActive (true);
			Unequip4.gameObject.SetActive (false);
		} 
		if (EquipInteger4 == 1) {
			Equip4.gameObject.SetActive (true);
			Buy4.gameObject.SetActive (false);
			Unequip4.gameObject.SetActive (false);
		}
		if (EquipInteger4 == 2) {
			Equip4.gameObject.SetActive (true);
			Ammo4.gameObject.SetActive (true);
			EquipText4.text = "SELECTED";
			Buy4.gameObject.SetActive (false);
			Unequip4.gameObject.SetActive (true);
			Equip4.interactable = false;
		}
		if (EquipInteger4 == 3) {
			Equip4.gameObject.SetActive (true);
			Buy4.gameObject.SetActive (false);
			EquipText4.text = "SELECT";
			Ammo4.gameObject.SetActive (false);
			Unequip4.gameObject.SetActive (false);
		}
		//BALL5
		PlayerPrefs.SetInt ("EquipInteger5", EquipInteger5);
		// Ball 5 uses the same four states. Its Buy button is disabled below 5000.
		if (EquipInteger5 == 0) {
			Equip5.gameObject.SetActive (false);
			Buy5.gameObject.SetActive (true);
			Unequip5.gameObject.SetActive (false);
		} 
		if (EquipInteger5 == 1) {
			Equip5.gameObject.SetActive (true);
			Buy5.gameObject.SetActive (false);
			Unequip5.gameObject.SetActive (false);
		}
		if (EquipInteger5 == 2) {
			Equip5.gameObject.SetActive (true);
			Ammo5.gameObject.SetActive (true);
			EquipText5.text = "SELECTED";
			Buy5.gameObject.SetActive (false);
			Unequip5.gameObject.SetActive (true);
			Equip5.interactable = false;
		}
		if (EquipInteger5 == 3) {
			Equip5.gameObject.SetActive (true);
			Buy5.gameObject.SetActive (false);
			Unequip5.gameObject.SetActive (false);
			Ammo5.gameObject.SetActive (false);
			EquipText5.text = "SELECT";
		}
		//BALL6
		PlayerPrefs.SetInt ("EquipInteger6", EquipInteger6);
		// Ball 6 uses the same four states. Its Buy button is disabled below 7500.
		if (EquipInteger6 == 0) {
			Equip6.gameObject.SetActive (false);
			Buy6.gameObject.SetActive (true);
			Unequip6.gameObject.SetActive (false);
		} 
		if (EquipInteger6 == 1) {
			Equip6.gameObject.SetActive (true);
			Buy6.gameObject.SetActive (false);
			Unequip6.gameObject.SetActive (false);
		}
		if (EquipInteger6 == 2) {
			Equip6.gameObject.SetActive (true);
			Ammo6.gameObject.SetActive (true);
			EquipText6.text = "SELECTED";
			Buy6.gameObject.SetActive (false);
			Unequip6.gameObject.SetActive (true);
			Equip6.interactable = false;	
		}
		if (EquipInteger6 == 3) {
			Equip6.gameObject.SetActive (true);
			Ammo6.gameObject.SetActive (false);
			Buy6.gameObject.SetActive (false);
			Unequip6.gameObject.SetActive (false);
			Ammo6.gameObject.SetActive (false);
			EquipText6.text = "SELECT";
		}
		//BALL7
		PlayerPrefs.SetInt ("EquipInteger7", EquipInteger7);
		// Ball 7 uses the same four states. Its Buy button is disabled below 10000.
		if (EquipInteger7 == 0) {
			Equip7.gameObject.SetActive (false);
			Buy7.gameObject.SetActive (true);
			Unequip7.gameObject.SetActive (false);
		} 
		if (EquipInteger7 == 1) {
			Equip7.gameObject.SetActive (true);
			Buy7.gameObject.SetActive (false);
			Unequip7.gameObject.SetActive (false);
		}
		if (EquipInteger7 == 2) {
			Equip7.gameObject.SetActive (true);
			Ammo7.gameObject.SetActive (true);
			EquipText7.text = "SELECTED";
			Buy7.gameObject.SetActive (false);
			Unequip7.gameObject.SetActive (true);
			Equip7.interactable = false;
		}
		if (EquipInteger7 == 3) {
			Equip7.gameObject.SetActive (true);
			Buy7.gameObject.SetActive (false);
			Unequip7.gameObject.SetActive (false);
			Ammo7.gameObject.SetActive (false);
			EquipText7.text = "SELECT";
		}
		//BALL8
		PlayerPrefs.SetInt ("EquipInteger8", EquipInteger8);
		// Ball 8 uses the same four states. Its Buy button is disabled below 12500.
		if (EquipInteger8 == 0) {
			Equip8.gameObject.SetActive (false);
			Buy8.gameObject.SetActive (true);
			Unequip8.gameObject.SetActive (false);
		}
	
		if (EquipInteger8 == 1) {
			Equip8.gameObject.SetActive (true);
			Buy8.gameObject.SetActive (false);
			Unequip8.gameObject.SetActive (false);
		}
		if (EquipInteger8 == 2) {
			Equip8.gameObject.SetActive (true);
			Ammo8.gameObject.SetActive (true);
			EquipText8.text = "SELECTED";
			Buy8.gameObject.SetActive (false);
			Unequip8.gameObject.SetActive (true);
			Equip8.interactable = false;
		}
		if (EquipInteger8 == 3) {
			Equip8.gameObject.SetActive (true);
			Buy8.gameObject.SetActive (false);
			Unequip8.gameObject.SetActive (false);
			Ammo8.gameObject.SetActive (false);
			EquipText8.text = "SELECT";
		}
		//BALL9
		PlayerPrefs.SetInt ("EquipInteger9", EquipInteger9);
		
		// Ball 9 uses the same four states. Its Buy button is disabled below 15000.
		if (EquipInteger9 == 0) {
			Equip9.gameObject.SetActive (false);
			Buy9.gameObject.SetActive (true);
			Unequip9.gameObject.SetActive (false);
		}
		if (EquipInteger9 == 1) {
			Equip9.gameObject.SetActive (true);
			Buy9.gameObject.SetActive (false);
			Unequip9.gameObject.SetActive (false);
		}
		if (EquipInteger9 == 2) {
			Equip9.gameObject.SetActive (true);
			Ammo9.gameObject.SetActive (true);
			EquipText9.text = "SELECTED";
			Buy9.gameObject.SetActive (false);
			Unequip9.gameObject.SetActive (true);
			Equip9.interactable = false;
		}
		if (EquipInteger9 == 3) {
			Equip9.gameObject.SetActive (true);
			Buy9.gameObject.SetActive (false);
			Unequip9.gameObject.SetActive (false);
			Ammo9.gameObject.SetActive (false);
			EquipText9.text = "SELECT";
		}
	}
	//BALL 1
	public void OnclickonEquip1 ()
	{
		// Sets state 0. Update keeps reapplying it, and showing Equip1 as a disabled label from
		// the next frame on despite the SetActive(false) here.
		equipSOund.Play ();
		Equip1.gameObject.SetActive (false);
		Ammo.gameObject.SetActive (true);
		EquipText1.text = "SELECTED";
		Unequip1.gameObject.SetActive (true);
		Equip1.interactable = false;
		EquipInteger1 = 0;
	}

	/// <summary>
	/// This is the only place that makes Equip1 interactable again, since Update's state 1 branch
	/// never touches interactable.
	/// </summary>
	public void OnclickonUnequip1 ()
	{
		unequipSound.Play ();	
		Equip1.interactable = true;
		Equip1.gameObject.SetActive (true);
		Ammo.gameObject.SetActive (false);
		EquipText1.text = "SELECT";
		Unequip1.gameObject.SetActive (false);
		EquipInteger1 = 1;	
	}

	//Ball 2
	public void OnclickonBuy2 ()
	{
		// Requires strictly more than 500: with 600 the purchase goes through and leaves 100.
		// Failing the test does nothing, not even a sound.
		if (GameMaster.TotalMoney > 500) {
			buySound.Play ();
			GameMaster.TotalMoney -= 500;
			Buy2.gameObject.SetActive (false);
			// State 1 reaches PlayerPrefs through Update on the next frame, while Buyint and the
			// tutorial step are written at once below.
			EquipInteger2 = 1;
			Equip2.gameObject.SetActive (true);
			Unequip2.gameObject.SetActive (false);
			Buyint = 2;
			PlayerPrefs.SetInt("Buyint",Buyint);
			// Ball 2 sets tutorial step 1, and each later ball sets its own number minus one, up
			// to 8 for ball 9.
			BuyTutorial.BuyTutorialint = 1;
			PlayerPrefs.SetInt("BuyTutorialint",BuyTutorial.BuyTutorialint);//tutorial
		}
	}

	/// <summary>
	/// Moves ball 2 to state 2. Only ball 2's fields change here; the other balls keep whatever
	/// states they have.
	/// </summary>
	public void OnclickonEquip2 ()
	{
		
		equipSOund.Play ();
		Buy2.gameObject.SetActive (false);
		Equip2.gameObject.SetActive (false);
		Ammo2.gameObject.SetActive (true);
		EquipText2.text = "SELECTED";
		Unequip2.gameObject.SetActive (true);
		Equip2.interactable = false;
		EquipInteger2 = 2;
	}

	/// <summary>
	/// Moves to state 3, not back to 1, so Update keeps showing SELECT. This handler is the only
	/// place Equip2 becomes interactable again.
	/// </summary>
	public void OnclickonUnequip2 ()
	{
		unequipSound.Play ();
		Equip2.interactable = true;
		Buy2.gameObject.SetActive (false);
		Equip2.gameObject.SetActive (true);
		EquipText2.text = "SELECT";
		Unequip2.gameObject.SetActive (false);
		EquipInteger2 = 3;
		Ammo2.gameObject.SetActive (false);
	
	}

	//Ball 3
	public void OnclickonBuy3 ()
	{
		// Needs more than 2000; with 2500 the player keeps 500.
		if (GameMaster.TotalMoney > 2000) {
			buySound.Play ();
			GameMaster.TotalMoney -= 2000;
			Buy3.gameObject.SetActive (false);
			EquipInteger3 = 1;
			Equip3.gameObject.SetActive (true);
			Unequip3.gameObject.SetActive (false);
			// Reports full progress (100) for the achievement id through Unity's Social API. The
			// empty callback ignores whether the report succeeded.
			Social.ReportProgress ("ACHIEVEMENT_ID_BALL3", 100, (bool success) => {
			});//addAchievement points
			BuyTutorial.BuyTutorialint = 2;
			PlayerPrefs.SetInt("BuyTutorialint",BuyTutorial.BuyTutorialint);//tutorial
			Buyint = 3;
			PlayerPrefs.SetInt("Buyint",Buyint);
		}

	}

	/// <summary>
	/// Same steps as OnclickonEquip2, for ball 3 and state 2.
	/// </summary>
	public void OnclickonEquip3 ()
	{
		
		equipSOund.Play ();
		Buy3.gameObject.SetActive (false);
		Equip3.gameObject.SetActive (false);
		Ammo3.gameObject.SetActive (true);
		EquipText3.text = "SELECTED";
		Unequip3.gameObject.SetActive (true);
		Equip3.interactable = false;
		EquipInteger3 = 2;
	}

	/// <summary>
	/// Moves to state 3 and restores interactable, which Update's state 3 branch doesn't do.
	/// </summary>
	public void OnclickonUnequip3 ()
	{
		unequipSound.Play ();
		Equip3.interactable = true;
		Ammo3.gameObject.SetActive (false);
		Buy3.gameObject.SetActive (false);
		Equip3.gameObject.SetActive (true);
		EquipText3.text = "SELECT";
		Unequip3.gameObject.SetActive (false);
		EquipInteger3 = 3;
	}

	//Ball 4
	public void OnclickonBuy4 ()
	{
		// Needs more than 3500; with 4000 the player keeps 500.
		if (GameMaster.TotalMoney > 3500) {
			buySound.Play ();
		
			GameMaster.TotalMoney -= 3500;
			Buy4.gameObject.SetActive (false);
			EquipInteger4 = 1;
			Equip4.gameObject.SetActive (true);
			Unequip4.gameObject.SetActive (false);
			BuyTutorial.BuyTutorialint = 3;
			PlayerPrefs.SetInt("BuyTutorialint",BuyTutorial.BuyTutorialint);//tutorial
			Buyint = 4;
			PlayerPrefs.SetInt("Buyint",Buyint);
		}
	}

	/// <summary>
	/// Selects ball 4 (state 2); the order of the UI calls makes no difference because Update
	/// redraws next frame.
	/// </summary>
	public void OnclickonEquip4 ()
	{
		
		equipSOund.Play ();
		Buy4.gameObject.SetActive (false);
		Ammo4.gameObject.SetActive (true);
		Equip4.gameObject.SetActive (false);
		EquipText4.text = "SELECTED";
		Unequip4.gameObject.SetActive (true);
		Equip4.interactable = false;
		EquipInteger4 = 2;
	}

	/// <summary>
	/// Moves ball 4 to state 3 and makes its Equip button usable again.
	/// </summary>
	public void OnclickonUnequip4 ()
	{
		unequipSound.Play ();
		Equip4.interactable = true;
		Ammo4.gameObject.SetActive (false);
		Buy4.gameObject.SetActive (false);
		Equip4.gameObject.SetActive (true);
		EquipText4.text = "SELECT";
		Unequip4.gameObject.SetActive (false);
		EquipInteger4 = 3;
	}

	//Ball 5
	public void OnclickonBuy5 ()
	{
		// Needs more than 5000. Besides the usual purchase steps, it reports an achievement the
		// same way ball 3 does.
		if (GameMaster.TotalMoney > 5000) {
			buySound.Play ();
			GameMaster.TotalMoney -= 5000;
			Buy5.gameObject.SetActive (false);
			EquipInteger5 = 1;
			Equip5.gameObject.SetActive (true);
			Unequip5.gameObject.SetActive (false);
			Social.ReportProgress ("ACHIEVEMENT_ID_BALL5", 100, (bool success) => {
			});//addAchievement points
			BuyTutorial.BuyTutorialint = 4;
			PlayerPrefs.SetInt("BuyTutorialint",BuyTutorial.BuyTutorialint);//tutorial
			Buyint = 5;
			PlayerPrefs.SetInt("Buyint",Buyint);

		}
	}

	/// <summary>
	/// Selects ball 5 by setting state 2.
	/// </summary>
	public void OnclickonEquip5 ()
	{
		
		equipSOund.Play ();
		Buy5.gameObject.SetActive (false);
		Equip5.gameObject.SetActive (false);
		Ammo5.gameObject.SetActive (true);
		EquipText5.text = "SELECTED";
		Unequip5.gameObject.SetActive (true);
		Equip5.interactable = false;
		EquipInteger5 = 2;
	}

	/// <summary>
	/// Moves ball 5 to state 3 and makes its Equip button usable again.
	/// </summary>
	public void OnclickonUnequip5 ()
	{
		unequipSound.Play ();
		Equip5.interactable = true;
		Buy5.gameObject.SetActive (false);
		Ammo5.gameObject.SetActive (false);
		Equip5.gameObject.SetActive (true);
		EquipText5.text = "SELECT";
		Unequip5.gameObject.SetActive (false);
		EquipInteger5 = 3;
	}

	//Ball 6
	public void OnclickonBuy6 ()
	{
		// Needs more than 7500; with 8000 the player keeps 500.
		if (GameMaster.TotalMoney > 7500) {
			buySound.Play ();
			GameMaster.TotalMoney -= 7500;
			Buy6.gameObject.SetActive (false);
			EquipInteger6 = 1;
			// Unlike the other Buy handlers, ball 6 writes its new state to PlayerPrefs at once
			// instead of waiting for Update.
			PlayerPrefs.SetInt ("EquipInteger6", EquipInteger6);
			Equip6.gameObject.SetActive (true);
			Unequip6.gameObject.SetActive (false);
			BuyTutorial.BuyTutorialint = 5;
			PlayerPrefs.SetInt("BuyTutorialint",BuyTutorial.BuyTutorialint);//tutorial
			Buyint = 6;
			PlayerPrefs.SetInt("Buyint",Buyint);
		}
	}

	/// <summary>
	/// Selects ball 6 by setting state 2.
	/// </summary>
	public void OnclickonEquip6 ()
	{
		equipSOund.Play ();
		Buy6.gameObject.SetActive (false);
		Equip6.gameObject.SetActive (false);
		Ammo6.gameObject.SetActive (true);
		EquipText6.text = "SELECTED";
		Unequip6.gameObject.SetActive (true);
		Equip6.interactable = false;
		EquipInteger6 = 2;
	}

	/// <summary>
	/// Moves ball 6 to state 3 and makes its Equip button usable again.
	/// </summary>
	public void OnclickonUnequip6 ()
	{
		unequipSound.Play ();
		Equip6.interactable = true;
		Buy6.gameObject.SetActive (false);
		Equip6.gameObject.SetActive (true);
		Ammo6.gameObject.SetActive (false);
		EquipText6.text = "SELECT";
		Unequip6.gameObject.SetActive (false);
		EquipInteger6 = 3;
	}

	//Ball 7
	public void OnclickonBuy7 ()
	{
		// Needs more than 10000; with 10001 the player keeps 1.
		if (GameMaster.TotalMoney > 10000) {
			buySound.Play ();
			GameMaster.TotalMoney -= 10000;
			Buy7.gameObject.SetActive (false);
			EquipInteger7 = 1;
			Equip7.gameObject.SetActive (true);
			Unequip7.gameObject.SetActive (false);
			BuyTutorial.BuyTutorialint = 6;
			PlayerPrefs.SetInt("BuyTutorialint",BuyTutorial.BuyTutorialint);//tutorial
			Buyint = 7;
			PlayerPrefs.SetInt("Buyint",Buyint);
		}
	}

	/// <summary>
	/// Selects ball 7 by setting state 2.
	/// </summary>
	public void OnclickonEquip7 ()
	{
		
		equipSOund.Play ();
		Buy7.gameObject.SetActive (false);
		Equip7.gameObject.SetActive (false);
		Ammo7.gameObject.SetActive (true);
		EquipText7.text = "SELECTED";
		Unequip7.gameObject.SetActive (true);
		Equip7.interactable = false;
		EquipInteger7 = 2;
	}

	/// <summary>
	/// Moves ball 7 to state 3 and makes its Equip button usable again.
	/// </summary>
	public void OnclickonUnequip7 ()
	{
		unequipSound.Play ();
		Equip7.interactable = true;
		Buy7.gameObject.SetActive (false);
		Equip7.gameObject.SetActive (true);
		EquipText7.text = "SELECT";
		Ammo7.gameObject.SetActive (false);
		Unequip7.gameObject.SetActive (false);
		EquipInteger7 = 3;
	}

	//Ball 8
	public void OnclickonBuy8 ()
	{
		// Needs more than 12500; with 13000 the player keeps 500.
		if (GameMaster.TotalMoney > 12500) {
			buySound.Play ();
			GameMaster.TotalMoney -= 12500;
			Buy8.gameObject.SetActive (false);
			EquipInteger8 = 1;
			Equip8.gameObject.SetActive (true);
			Unequip8.gameObject.SetActive (false);
			BuyTutorial.BuyTutorialint = 7;
			PlayerPrefs.SetInt("BuyTutorialint",BuyTutorial.BuyTutorialint);//tutorial
			Buyint = 8;
			PlayerPrefs.SetInt("Buyint",Buyint);
		}
	}

	/// <summary>
	/// Selects ball 8 by setting state 2.
	/// </summary>
	public void OnclickonEquip8 ()
	{		
		equipSOund.Play ();
		Buy8.gameObject.SetActive (false);
		Equip8.gameObject.SetActive (false);
		Ammo8.gameObject.SetActive (true);
		EquipText8.text = "SELECTED";
		Unequip8.gameObject.SetActive (true);
		Equip8.interactable = false;
		EquipInteger8 = 2;
	}

	/// <summary>
	/// Moves ball 8 to state 3 and makes its Equip button usable again.
	/// </summary>
	public void OnclickonUnequip8 ()
	{
		unequipSound.Play ();
		Equip8.interactable = true;
		Buy8.gameObject.SetActive (false);
		Equip8.gameObject.SetActive (true);
		EquipText8.text = "SELECT";
		Ammo8.gameObject.SetActive (false);
		Unequip8.gameObject.SetActive (false);
		EquipInteger8 = 3;
	}

	//Ball 9
	public void OnclickonBuy9 ()
	{
		// Needs more than 15000; with 15001 the player keeps 1. Buying ball 9 leaves Buyint at 9
		// and the tutorial step at 8.
		if (GameMaster.TotalMoney > 15000) {
			buySound.Play ();
			GameMaster.TotalMoney -= 15000;
			Buy9.gameObject.SetActive (false);
			EquipInteger9 = 1;
			Equip9.gameObject.SetActive (true);
			Unequip9.gameObject.SetActive (false);
			BuyTutorial.BuyTutorialint = 8;
			PlayerPrefs.SetInt("BuyTutorialint",BuyTutorial.BuyTutorialint);//tutorial
			Buyint = 9;
			PlayerPrefs.SetInt("Buyint",Buyint);
		}
	}

	/// <summary>
	/// Selects ball 9 by setting state 2. Setting the text first changes nothing, since Update sets
	/// SELECTED again next frame.
	/// </summary>
	public void OnclickonEquip9 ()
	{
		EquipText9.text = "SELECTED";
		equipSOund.Play ();
		Buy9.gameObject.SetActive (false);
		Equip9.gameObject.SetActive (false);
		Ammo9.gameObject.SetActive (true);

		Unequip9.gameObject.SetActive (true);
		Equip9.interactable = false;
		EquipInteger9 = 2;
	}

	/// <summary>
	/// Moves ball 9 to state 3, hides Ammo9 and makes its Equip button usable again.
	/// </summary>
	public void OnclickonUnequip9 ()
	{
		unequipSound.Play ();
		Ammo9.gameObject.SetActive (false);
		Equip9.interactable = true;
		Buy9.gameObject.SetActive (false);
		Equip9.gameObject.SetActive (true);
		EquipText9.text = "SELECT";
		Unequip9.gameObject.SetActive (false);
		EquipInteger9 = 3;
	}
}
