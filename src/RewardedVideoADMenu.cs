/*
 * Shows a one-time free-coin offer on the menu, backed by an Appodeal rewarded video. Start
 * restores the shared watch count, registers this object as the listener and hides the offer. It
 * then shows the offer, with a level-based reward, only if a video is already loaded. Update hides
 * the offer from 8 watched videos on; clicking shows the video, and finishing it counts
 * GameMaster.TotalMoney up by the reward.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using MadLevelManager;
public class RewardedVideoADMenu : MonoBehaviour, AppodealAds.Unity.Common.IRewardedVideoAdListener {

	int target; // Target value for the counter
	private float duration = 3.0f; // Duration of counter scaling.
	/// <summary>
	/// Stays 0 unless Start found an ad loaded, so a finished video then adds no coins.
	/// </summary>
	int FreeCoin;
	public Text FreeCOinTExt;
	float Timer = 120f;
	public GameObject CoinsImage;
	public GameObject CoinsBack;
	public GameObject chestButton;
	/// <summary>
	/// Only OnclickRewardedVideo sets it to 1; Start reads it before any click, while it is still
	/// 0.
	/// </summary>
	int ADTime;

	// Use this for initialization
	void Start () {
		
		PlayerPrefs.GetInt("TotalNumberofRewardedVideoAd");
			RewardedVideoAdButton.TotalNumberofRewardedVideoAd= PlayerPrefs.GetInt("TotalNumberofRewardedVideoAd");
		string myAppKey = "YOUR_APPODEAL_APP_KEY";
		
		AppodealAds.Unity.Api.Appodeal.initialize(myAppKey, AppodealAds.Unity.Api.Appodeal.REWARDED_VIDEO);
		AppodealAds.Unity.Api.Appodeal.disableLocationPermissionCheck();
		AppodealAds.Unity.Api.Appodeal.setRewardedVideoCallbacks(this);
		
		CoinsImage.SetActive(false);
		CoinsBack.SetActive(false);
		chestButton.SetActive(false);

		// The offer appears only if a video is loaded at Start. Update never shows it later when
		// an ad loads afterwards.
		if(ADTime == 0 && AppodealAds.Unity.Api.Appodeal.isLoaded(AppodealAds.Unity.Api.Appodeal.REWARDED_VIDEO))
		{

			// These are the same nested tiers as the store: 50 up to 350 in steps of 25, each
			// needing all earlier milestones.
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
			


			FreeCOinTExt.text = "       FREE\n         " + FreeCoin.ToString(); 
			CoinsImage.SetActive(true);
			CoinsBack.SetActive(true);
			chestButton.SetActive(true);
		}

	}
	// Update is called once per frame
	void Update () {
		
		// Hidden at 8 or more, whereas RewardedVideoAdButton still shows its chest at exactly 8.
		if(RewardedVideoAdButton.TotalNumberofRewardedVideoAd >= 8)
		{
			CoinsImage.SetActive(false);
			CoinsBack.SetActive(false);
			chestButton.SetActive(false);
		}

	}
	

	public void OnclickRewardedVideo()
	{
		AppodealAds.Unity.Api.Appodeal.show(AppodealAds.Unity.Api.Appodeal.REWARDED_VIDEO);
		// The count rises when the video is shown, whether or not it is watched to the end.
		RewardedVideoAdButton.TotalNumberofRewardedVideoAd++;
		PlayerPrefs.SetInt("TotalNumberofRewardedVideoAd",RewardedVideoAdButton.TotalNumberofRewardedVideoAd);
		ADTime = 1;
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
	
	
	public void onRewardedVideoFinished(int amount,string name)
	{
		// The reward is the FreeCoin from Start, added to the money held when the video finishes.
		target = GameMaster.TotalMoney + FreeCoin ;
		StopCoroutine("CountTo");
		StartCoroutine("CountTo", target);
	}
	public void onRewardedVideoClosed(){}
	
}
