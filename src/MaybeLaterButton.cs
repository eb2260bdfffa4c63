/*
 * Restores time, saves RateUsInt as 1 (RateUs reads it to keep the prompt hidden) and hides the
 * prompt.
 */
using UnityEngine;

public class MaybeLaterButton : MonoBehaviour
{

	
	public GameObject RateUsObject;
	public void OnClickOnMaybeLater()
	{
		Time.timeScale = 1f;
		RateUs.RateUsInt = 1;
		PlayerPrefs.SetInt("RateUsInt",RateUs.RateUsInt);
		RateUsObject.SetActive(false);
	}
}
