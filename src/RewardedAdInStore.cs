/*
 * Runs the store's free-coin chest, backed by an Appodeal rewarded video. Start loads the shared
 * watch count, registers this object as the Appodeal listener and disables the chest if no ad is
 * loaded. Update works out the reward from level progress, shows it and re-enables the chest once
 * the wait has passed. chestClick shows the ad and counts it, and onRewardedVideoFinished counts
 * GameMaster.TotalMoney up by the reward.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using MadLevelManager;
public class RewardedAdInStore : MonoBehaviour, AppodealAds.Unity.Common.IRewardedVideoAdListener {
	public Button chestButton;
	public float msTowait = 5000f;       // 1000 = 1 sec
	/// <summary>
	/// This class never loads it from PlayerPrefs, so it starts at 0, and the first check finds the
	/// wait long passed.
	/// </summary>
	private ulong lastChestOpen;
	public Text chestTimer;      
	private float duration = 3.0f; // Duration of counter scaling.
	public int FreeCoin;
   	public Text Totalmoneytext;

	public void Start()
	{
		PlayerPrefs.GetInt("TotalNumberofRewardedVideoAd");
		RewardedVideoAdButton.TotalNumberofRewardedVideoAd= PlayerPrefs.GetInt("TotalNumberofRewardedVideoAd");
		
		string myAppKey =string.Empty;
		AppodealAds.Unity.Api.Appodeal.initialize(myAppKey, AppodealAds.Unity.Api.Appodeal.REWARDED_VIDEO);
		AppodealAds.Unity.Api.Appodeal.disableLocationPermissionCheck();
		AppodealAds.Unity.Api.Appodeal.setRewardedVideoCallbacks(this);

		// IsChestReady is false whenever no ad is loaded, so this disables the button exactly when
		// no rewarded video is loaded yet.
		if (!IsChestReady() &&!AppodealAds.Unity.Api.Appodeal.isLoaded(AppodealAds.Unity.Api.Appodeal.REWARDED_VIDEO))
		{ chestButton.interactable = false;}


}

	void Update()
	{	
		// The count is shared with the other rewarded-ad scripts. Above 8 the label says no ads,
		// and at 8 or more the button is disabled.
		if(RewardedVideoAdButton.TotalNumberofRewardedVideoAd > 8)
		{
			chestTimer.text = "No Ads Available"; 
		}
		if(RewardedVideoAdButton.TotalNumberofRewardedVideoAd >= 8)
		{
			chestButton.interactable = false;
		}

		// At exactly 8 this block still runs and overwrites the label with the coin text, while
		// the re-enable below needs a count under 8.
		if(RewardedVideoAdButton.TotalNumberofRewardedVideoAd <= 8)
		{
			// The tiers are nested, so each one needs all earlier milestones. Level1 and Level3
			// done without Level5 gives 75; Level3 done without Level1 stays at 50.
			FreeCoin = 50;
			
			if(MadLevelProfile.IsCompleted("Level1"))
			{
				FreeCoin = 50;
				if(MadLevelProfile.IsCompleted("Level3"))
				{
					FreeCoin = 75;	
					if(MadLevelProfile.IsCompleted("Level5"))
					{
						FreeCoin = 100;	
						if(MadLevelProfile.IsCompleted("Level8"))
						{
							FreeCoin = 125;
							if(MadLevelProfile.IsCompleted("Level12"))
							{
								FreeCoin = 150;
								if(MadLevelProfile.IsCompleted("Level14"))
								{
									FreeCoin = 175;
									if(MadLevelProfile.IsCompleted("Level17"))
									{
										FreeCoin = 200;
										if(MadLevelProfile.IsCompleted("Level21"))
										{
											FreeCoin = 225;
											if(MadLevelProfile.IsCompleted("Level23"))
											{
												FreeCoin = 250;
												if(MadLevelProfile.IsCompleted("Level26"))
												{
													FreeCoin = 275;
													if(MadLevelProfile.IsCompleted("Level31"))
													{
														FreeCoin = 300;
														if(MadLevelProfile.IsCompleted("Level33"))
														{
															FreeCoin = 325;
															if(MadLevelProfile.IsCompleted("Level35"))
															{
																FreeCoin = 350;	
															}	
														}	
													}	
												}
											}
										}		
									}		
								}	
							}	
						}				
					}
				}
			}
		chestTimer.text = "FREE " + FreeCoin.ToString() + "  Coins";

		if (!chestButton.IsInteractable() && RewardedVideoAdButton.TotalNumberofRewardedVideoAd < 8)
		{
			if (IsChestReady())
			{
				chestButton.interactable = true;
				return;
			}
		
		}
		}
	}
	
	public void chestClick()
	{
		lastChestOpen = (ulong)System.DateTime.Now.Ticks;
		PlayerPrefs.SetString("LastFreeReward", lastChestOpen.ToString());
		chestButton.interactable = false;
		AppodealAds.Unity.Api.Appodeal.show(AppodealAds.Unity.Api.Appodeal.REWARDED_VIDEO);
		RewardedVideoAdButton.TotalNumberofRewardedVideoAd++;
		PlayerPrefs.SetInt("TotalNumberofRewardedVideoAd",RewardedVideoAdButton.TotalNumberofRewardedVideoAd);

	}

	private bool IsChestReady()
	{
		ulong diff = ((ulong)System.DateTime.Now.Ticks - lastChestOpen);
		ulong m = diff / System.TimeSpan.TicksPerMillisecond;
		
		// Example: 2000 ms after a click, (5000 - 2000) / 1000 = 3 seconds are left, so not ready.
		// After 6000 ms the result is -1, so it is ready if an ad is loaded.
		float secondsLeft = (msTowait - m) / 1000.0f;
		
		if (secondsLeft < 0)
			if(AppodealAds.Unity.Api.Appodeal.isLoaded(AppodealAds.Unity.Api.Appodeal.REWARDED_VIDEO))
				{
					return true;
				
				}
		return false;

	}
	public static int target; // Target value for the counter
	/// <summary>
	/// Each frame moves TotalMoney by the fraction progress of the gap that remains. The int cast
	/// truncates: 100 toward 150 at progress 0.5 gives 125. The timer grows by Time.deltaTime, so
	/// the count stalls while Time.timeScale is 0.
	/// </summary>
	IEnumerator CountTo(int target) {
		float progress = 0; // This float will serve as the 3rd parameter of the lerp function.
		float timer = 0;
		// This while loop will always run for the amount of seconds set by the 'duration' variable.
		while (timer < duration)
		{
			progress = (timer / duration);
			// This line moves the total money towards the target.
		GameMaster.TotalMoney = (int)Mathf.Lerp(GameMaster.TotalMoney, target, progress);
			yield return null;
			timer += Time.deltaTime;
		}
		// Lands on the target, which the truncated lerp can stop short of.
		GameMaster.TotalMoney = target;
	}
	
	
	public void onRewardedVideoLoaded(){}
	public void onRewardedVideoFailedToLoad(){}
	public void onRewardedVideoShown(){}
	

	public void onRewardedVideoFinished(int amount,string name)
	{
		// The target uses the FreeCoin that Update computed last. Stopping any running count first
		// keeps two coroutines from writing TotalMoney at once.
		target = GameMaster.TotalMoney + FreeCoin ;
		StopCoroutine("CountTo");
		StartCoroutine("CountTo", target);
	}
	public void onRewardedVideoClosed(){}
	

}
