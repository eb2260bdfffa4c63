/*
 * Counts store-button taps in the saved TimeforInterstitial key, which the level-map script also
 * uses. Once the count reaches four and an ad is loaded, it shows an Appodeal interstitial, then
 * opens scene 7 through LoadingScreenManager.
 */
using UnityEngine;
using AppodealAds.Unity.Api;


public class Storebutton : MonoBehaviour {

    int TimeforInterstitial;
    // Use this for initialization
    public AudioSource ButtonSound;
    void Start () {
        PlayerPrefs.GetInt("TimeforInterstitial");//get value
        TimeforInterstitial = PlayerPrefs.GetInt("TimeforInterstitial");
        //ads value
        string adsAppKey = "YOUR_APPODEAL_APP_KEY";
        Appodeal.disableLocationPermissionCheck();
        Appodeal.initialize(adsAppKey, Appodeal.INTERSTITIAL);
    }
	public void OnClickOnStoreButton()
	{
        TimeforInterstitial++;//increase value when ever this button is touched
        PlayerPrefs.SetInt("TimeforInterstitial", TimeforInterstitial);//save value
        // If no ad is loaded, the count keeps rising, so the ad shows on the next tap that finds
        // one loaded.
        if (Appodeal.isLoaded(Appodeal.INTERSTITIAL) && TimeforInterstitial>=4)
        {
            Appodeal.show(Appodeal.INTERSTITIAL);
            TimeforInterstitial = 0;
            PlayerPrefs.SetInt("TimeforInterstitial", TimeforInterstitial);
        }
        LoadingScreenManager.LoadScene (7);
	}
}
