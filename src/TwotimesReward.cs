/*
 * Offers a rewarded video that doubles GameMaster.Money. Start loads the saved count of watched
 * ads, initializes Appodeal for rewarded video and registers this object for its callbacks. It
 * then shows the TwoTimes button if fewer than 8 ads have been counted and one is loaded. A click
 * hides the button, counts and saves the view, and shows the ad; when the ad finishes, the
 * callback counts Money up to twice its value.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using AppodealAds.Unity.Api;
using AppodealAds.Unity.Common;

public class TwotimesReward : MonoBehaviour,IRewardedVideoAdListener
{
	private int target;
	public GameObject TwoTimes;
	
	private float duration = 1.5f; // The amount of time to complete the coroutine

	void Start ()
	{
		PlayerPrefs.GetInt ("TotalNumberofRewardedVideoAd");
		RewardedVideoAdButton.TotalNumberofRewardedVideoAd = PlayerPrefs.GetInt ("TotalNumberofRewardedVideoAd");

		
		//Appodel Start
		string appKey = "YOUR_APPODEAL_APP_KEY";
		Appodeal.disableLocationPermissionCheck();
		Appodeal.initialize(appKey, Appodeal.REWARDED_VIDEO);
		Appodeal.setRewardedVideoCallbacks(this);  
		//Appodel End		
		
		if(RewardedVideoAdButton.TotalNumberofRewardedVideoAd < 8)			
		{
	        if(Appodeal.isLoaded(Appodeal.REWARDED_VIDEO))
			{
				TwoTimes.SetActive (true);
			}	
		}		

	}
	
	void Update ()
	{	
	}
	public void OnClikcOnTwotimes()
	{
		TwoTimes.SetActive (false);
		RewardedVideoAdButton.TotalNumberofRewardedVideoAd++;
		PlayerPrefs.SetInt ("TotalNumberofRewardedVideoAd", RewardedVideoAdButton.TotalNumberofRewardedVideoAd);	
			
			Appodeal.show (Appodeal.REWARDED_VIDEO);
		
	}
	IEnumerator CountTo(int target) {
		float timer = 0f;
		while (timer < duration) {
			float progress = timer / duration;
			// Each frame moves Money part of the remaining way, by a fraction that grows from 0
			// toward 1 over 1.5 s; for example, 200 toward 400 at progress 0.5 gives 300.
			GameMaster.Money =  (int)Mathf.Lerp(GameMaster.Money, target, progress);
			
			
			
			yield return null;
			timer += Time.deltaTime;
		}
		// Lands on the target, which the truncated lerp can stop short of.
		GameMaster.Money = target;
	}
	#region IRewardedVideoAdListener implementation
	public void onRewardedVideoLoaded ()
	{
		
	}
	
	public void onRewardedVideoFailedToLoad ()
	{
		
	}
	
	public void onRewardedVideoShown ()
	{
		// Called when rewarded video is shown
	}
	
	public void onRewardedVideoFinished (int amount, string name)
	{
		target = GameMaster.Money + GameMaster.Money;
		StopCoroutine("CountTo");
		StartCoroutine("CountTo",target);
	}
	
	public void onRewardedVideoClosed ()
	{
		// Called when rewarded video is closed
	}
	#endregion	
}
