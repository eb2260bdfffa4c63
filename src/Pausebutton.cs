/*
 * Sets up Appodeal interstitials on start. When pause is pressed, it freezes game time, shows an
 * interstitial if one is loaded, pauses the music and shows the pause menu, steps that
 * ResumeButton undoes.
 */
using UnityEngine;

public class Pausebutton : MonoBehaviour
{
	public AudioSource LevelMusic;
	public GameObject PauseImage;
	public GameObject ReplayButton;
	public GameObject ResumeButton;
	public GameObject LevelmapButton;
	public AudioSource ButtonSound;
	// Use this for initialization
	void Start ()
	{
		string myAppKey = "YOUR_APPODEAL_APP_KEY";
		AppodealAds.Unity.Api.Appodeal.disableLocationPermissionCheck();
		AppodealAds.Unity.Api.Appodeal.initialize(myAppKey, AppodealAds.Unity.Api.Appodeal.INTERSTITIAL);
		
	}
	public void OnClickOnPause()
	{
		// A zero time scale stops deltaTime-driven play; ResumeButton and ReplayButton set it back
		// to 1.
		Time.timeScale = 0f;
        if(AppodealAds.Unity.Api.Appodeal.isLoaded(AppodealAds.Unity.Api.Appodeal.INTERSTITIAL)){
		AppodealAds.Unity.Api.Appodeal.show(AppodealAds.Unity.Api.Appodeal.INTERSTITIAL);
		}
		ButtonSound.Play();
		LevelMusic.Pause();
		PauseImage.SetActive(true);
		LevelmapButton.SetActive(true);
		ResumeButton.SetActive(true);
		ReplayButton.SetActive(true);
		
	}
}
