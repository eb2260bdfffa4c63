using UnityEngine;
using UnityEngine.UI;

public class MoneyText : MonoBehaviour {

	// Use this for initialization
	Text Moneytext;
	void Start () {
		 
		Moneytext = GetComponent<Text> ();

	}
	
	// Update is called once per frame
	void Update () {
        //Money counter
        Moneytext.text = GameMaster.Money.ToString ();
	}
}
