using UnityEngine;

public class RateUs : MonoBehaviour
{
	public static int RateUsInt = 0;

	
	public GameObject RateUsObject;
	// Use this for initialization
	void Start ()
	{
		// A missing key reads as 0, which pauses the game so the prompt shows on a first launch.
		PlayerPrefs.GetInt("RateUsInt");
		RateUsInt = PlayerPrefs.GetInt("RateUsInt");
		if(RateUsInt == 0)
		{
			Time.timeScale = 0f;
		}
		
		if(RateUsInt == 1)
		{
			Time.timeScale = 1f;
			RateUsObject.SetActive(false);
		}
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Checked each frame so that a button setting the static flag to 1 also hides the prompt.
		if(RateUsInt == 1)
		{
			RateUsObject.SetActive(false);
		}
		
	}
}
