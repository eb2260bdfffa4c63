/*
 * Runs a timed free-coin chest, backed by an Appodeal rewarded video, and owns the watch count
 * that the store and menu scripts share. Start restores the count and the last open time and hides
 * the chest unless the wait has passed and an ad is loaded. Update shows the chest again, with a
 * level-based reward, when both hold and at most 8 videos have been watched. chestClick hides it,
 * saves the time, shows the ad and counts it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using MadLevelManager;
public class RewardedVideoAdButton : MonoBehaviour, AppodealAds.Unity.Common.IRewardedVideoAdListener {
	
	public Button chestButton;
	/// <summary>
	/// Static, so all three rewarded-ad scripts share one value, and each saves it under the same
	/// PlayerPrefs key.
	/// </summary>
	public static int TotalNumberofRewardedVideoAd;
	public float msTowait = 5000f;       // 1000 = 1 sec

	private ulong lastChestOpen;
	public GameObject chestTimer;      
	private float duration = 3.0f; // Duration of counter scaling.
	
	private int target=0;
	private int FreeCoin;
	public GameObject CoinsImage;
	public GameObject CoinsBack;
	public Text Totalmoneytext;

	
	public void Start()
	{
	
		PlayerPrefs.GetInt("TotalNumberofRewardedVideoAd");
		TotalNumberofRewardedVideoAd= PlayerPrefs.GetInt("TotalNumberofRewardedVideoAd");
		
		string myAppKey ="YOUR_APPODEAL_APP_KEY";
		
		AppodealAds.Unity.Api.Appodeal.initialize(myAppKey, AppodealAds.Unity.Api.Appodeal.REWARDED_VIDEO);
		AppodealAds.Unity.Api.Appodeal.disableLocationPermissionCheck();
		AppodealAds.Unity.Api.Appodeal.setRewardedVideoCallbacks(this);
		
		// If the saved string is missing or not a number, TryParse leaves 0, so the chest counts
		// as ready at once.
		ulong.TryParse(PlayerPrefs.GetString("LastFreeReward"), out lastChestOpen);
		// The single | evaluates both sides. The chest stays hidden unless the wait has passed and
		// a video is loaded.
		if (!IsChestReady()|!AppodealAds.Unity.Api.Appodeal.isLoaded(AppodealAds.Unity.Api.Appodeal.REWARDED_VIDEO))
		{ 
			chestButton.interactable = false;
			CoinsImage.SetActive(false);
			CoinsBack.SetActive(false);
			chestTimer.SetActive(false);
		}

	}

	void Update()
	{	
		// Above 8 the chest is hidden every frame; at 8 or below it can still come back.
		if(TotalNumberofRewardedVideoAd > 8)
		{
			CoinsImage.SetActive(false);
			CoinsBack.SetActive(false);
			chestTimer.SetActive(false);
			chestButton.interactable = false;
		}
		if(TotalNumberofRewardedVideoAd <= 8)
		{
		// Interactable doubles as the shown state, so FreeCoin is recomputed and the chest shown
		// only on the frame it goes from hidden to ready.
		if (!chestButton.IsInteractable())
		{
				if (IsChestReady()&&AppodealAds.Unity.Api.Appodeal.isLoaded(AppodealAds.Unity.Api.Appodeal.REWARDED_VIDEO))
				{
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
					
					chestButton.interactable = true;
					CoinsImage.SetActive(true);
					CoinsBack.SetActive(true);
					chestTimer.SetActive(true);
				
				}
		
		}
		}
	}
	
	/// <summary>
	/// The time is saved before the ad shows, so the wait starts at the click.
	/// </summary>
	public void chestClick()
	{
		lastChestOpen = (ulong)System.DateTime.Now.Ticks;
		PlayerPrefs.SetString("LastFreeReward", lastChestOpen.ToString());
		chestButton.interactable = false;
		CoinsImage.SetActive(false);
		CoinsBack.SetActive(false);
		chestTimer.SetActive(false);
		AppodealAds.Unity.Api.Appodeal.show(AppodealAds.Unity.Api.Appodeal.REWARDED_VIDEO);
		TotalNumberofRewardedVideoAd++;
		PlayerPrefs.SetInt("TotalNumberofRewardedVideoAd",TotalNumberofRewardedVideoAd);

	}

	private bool IsChestReady()
	{
		// This checks only the time; the callers check for a loaded ad.
		ulong diff = ((ulong)System.DateTime.Now.Ticks - lastChestOpen);
		ulong m = diff / System.TimeSpan.TicksPerMillisecond;
		
		// Example: with 6500 ms since the click, (5000 - 6500) / 1000 = -1.5 seconds are left, so
		// ready.
		float secondsLeft = (msTowait - m) / 1000.0f;
		
		if (secondsLeft < 0)
			return true;
		
		return false;
	}
	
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
	
	
	public void onRewardedVideoFinished  (int amount,string name)
	{
		// FreeCoin holds the value computed when the chest last appeared.
		target = GameMaster.TotalMoney + FreeCoin ;
		StopCoroutine("CountTo");
		StartCoroutine("CountTo", target);
	}
	public void onRewardedVideoClosed(){}
	
	
}
