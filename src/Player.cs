using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Health bar that slides a RectTransform left as health drops and blends its colour from green to
/// yellow to red.
/// </summary>
public class Player : MonoBehaviour {

	public RectTransform healthTransform;//healthbar transform
	private float cachedY;
	private float minxvalue;
	private float maxXvalue;

	private float currenthealth;
	private float CurrentHealth{//healthincreasing decreasing 
		get{return currenthealth;}
		set{currenthealth =value;
			HandleHealth();}
	}
	public int maxHealth;
	public Text healthText;
	public Image visualHealth;
	public float coolDown;
	private bool onCD;
	
	// Use this for initialization
	void Start () {
		cachedY = healthTransform.position.y;
		// The start position counts as full health. The empty position is one bar width to the
		// left.
		maxXvalue = healthTransform.position.x;
		minxvalue = healthTransform.position.x - healthTransform.rect.width;//minus width value
		currenthealth = maxHealth;//staing value
		onCD = false;
	}
	
	// Update is called once per frame
	void Update () {
		HandleHealth ();
		if (currenthealth < 0) {//Error sloution
			currenthealth = 0;
		}
	}
	private void HandleHealth () {
		healthText.text = "  Health :" + currenthealth;
		// Maps health linearly onto x; for example, at half of 100 health the bar sits half a
		// width left of the full position.
		float currenthealthAsprecentage = MapValues (currenthealth, 0, maxHealth, minxvalue, maxXvalue);
		healthTransform.position = new Vector3 (currenthealthAsprecentage, cachedY);//handel health bar progressbar, value. to give the exat position of the health value
		//health bar colour change
		if(currenthealth>maxHealth/2)
		{
			// Above half health, red fades from 255 at half health to 0 at full, giving
			// green-to-yellow. maxHealth/2 is integer division.
			visualHealth.color = new Color32((byte)MapValues(currenthealth,maxHealth/2,maxHealth,255,0),255,0,255);
		}
		else
		{
			// At or below half health, green runs from 0 at empty up to 255 at half, giving
			// red-to-yellow.
			visualHealth.color = new Color32(255, (byte)MapValues(currenthealth, 0, maxHealth/2, 0, 255), 0, 255);
		}
	}
	//math
	private float MapValues(float x, float inMin, float inMax, float outMin, float outMax)
	{
		// Linear remap with no clamping, so health outside 0 to maxHealth maps outside the bar and
		// outside the byte range.
		return (x - inMin) * (outMax - outMin) / (inMax - inMin) + outMin;
	}
	//enablimg cooldwon dampaging
	private IEnumerator CoolDownDamage()
	{
		onCD = true;
		yield return new WaitForSeconds (coolDown);
		onCD = false;
	}
    private void OnTriggerEnter(Collider other)
    {
		other = GetComponent<CapsuleCollider> ();
        // onCD blocks further hits until coolDown seconds have passed since the last accepted hit.
        if(!onCD&&currenthealth>0)
        {
			StartCoroutine (CoolDownDamage ());
			currenthealth -= Enemy.damageplayer;
		}
    }
}
