/*
 * Runs the level-map play button. Start reads the saved interstitial counter and initializes
 * Appodeal for interstitials. Each play click restores normal time, advances that counter, may
 * show an ad, plays a sound and then requests scenes by index according to which levels are
 * completed.
 */
using UnityEngine;
using AppodealAds.Unity.Api;

public class LevelMapChecker : MonoBehaviour {
    public AudioSource ButtonSound;
    int TimeforInterstitial;
    void Start()
    {
        PlayerPrefs.GetInt("TimeforInterstitial");//get value
        TimeforInterstitial = PlayerPrefs.GetInt("TimeforInterstitial");
        //ads value
        string adsAppKey = "YOUR_APPODEAL_APP_KEY";
        Appodeal.disableLocationPermissionCheck();
        Appodeal.initialize(adsAppKey, Appodeal.INTERSTITIAL);
    }
    // Update is called once per frame
    void Update () {
		
	}
	public  void  OnPlayButtonclick()
	{
       // Undoes any slowed time, such as the 0.5 scale set at low health, before leaving the map.
       Time.timeScale = 1;//resume scale
        TimeforInterstitial++;//interstitial
        PlayerPrefs.SetInt("TimeforInterstitial", TimeforInterstitial);//save value
        // The counter is saved before this check, so taps add up across sessions. For example, a
        // saved 2 becomes 3 here; if an ad is loaded, it is shown and the count goes back to 0.
        if (TimeforInterstitial >= 3 && Appodeal.isLoaded(Appodeal.INTERSTITIAL))
        {
            Appodeal.show(Appodeal.INTERSTITIAL);
            TimeforInterstitial = 0;//reset value
            PlayerPrefs.SetInt("TimeforInterstitial", TimeforInterstitial);
        }
        ButtonSound.Play();
		// Scene 1 is always requested. Completing Level9 adds a request for scene 5, Level18 then
		// 8, and Level27 then 6; each level is checked only if the one before is completed.
		LoadingScreenManager.LoadScene (1);
        if(MadLevelManager.MadLevelProfile.IsCompleted("Level9"))
        {
            LoadingScreenManager.LoadScene(5);
            if(MadLevelManager.MadLevelProfile.IsCompleted("Level18"))
            {
                LoadingScreenManager.LoadScene(8);
                if(MadLevelManager.MadLevelProfile.IsCompleted("Level27"))
                {
                    LoadingScreenManager.LoadScene(6);
                }
            }
        }
	}
}
