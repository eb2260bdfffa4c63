/*
 * Same steps as the maybe-later button: resumes time, saves RateUsInt as 1 and hides the rate
 * prompt.
 */
using UnityEngine;

public class NoThanksbutton : MonoBehaviour
{

	public GameObject RateUsObject;
	public void OnclickOnNoThanks()
	{
		Time.timeScale = 1f;
		RateUs.RateUsInt = 1;
		PlayerPrefs.SetInt("RateUsInt",RateUs.RateUsInt);
		RateUsObject.SetActive(false);
	}
	
}
