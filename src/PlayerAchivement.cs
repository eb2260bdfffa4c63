/*
 * Signs the player in to Google Play Games and unlocks achievements from level progress. Start
 * configures and activates Play Games as the Social backend, then tries to sign in. Once the
 * player is authenticated, Update checks six milestone levels in MadLevelProfile and reports the
 * matching achievement as complete. The results of sign-in and of the reports are ignored.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using MadLevelManager;
public class PlayerAchivement : MonoBehaviour
{
	
	#region Use this for initialization
	void Start ()
	{
		GooglePlayGames.BasicApi.PlayGamesClientConfiguration config = new GooglePlayGames.BasicApi.PlayGamesClientConfiguration.Builder().Build();
		GooglePlayGames.PlayGamesPlatform.InitializeInstance(config);
		// Activate must follow InitializeInstance so that the Social calls below go to Play Games.
		GooglePlayGames.PlayGamesPlatform.Activate();
		
		SignIn();
	}
	#endregion
	void SignIn()
	{
		// SignIn is called only from Start, so with no network there is no sign-in this session
		// and Update reports nothing.
		if(Application.internetReachability == NetworkReachability.NotReachable) return;
		
		
		Social.localUser.Authenticate((bool success) => {
			
		});
	}
	
	void Update()
	{
		// While authenticated, every completed milestone is reported again on each frame; 100
		// means fully unlocked.
		if(Social.localUser.authenticated)
		{
			if(MadLevelProfile.IsCompleted ("Level1"))
			{
				Social.ReportProgress("YOUR_ACHIEVEMENT_ID_NOVICE_PLAYER", 100, (bool success) =>{
					
				});
			}
			
			
			if(MadLevelProfile.IsCompleted ("Level3"))
			{
				Social.ReportProgress("YOUR_ACHIEVEMENT_ID_BEGINNER_PLAYER", 100, (bool success) =>{
					
				});
			}
			
			if(MadLevelProfile.IsCompleted ("Level6"))
			{
				Social.ReportProgress("YOUR_ACHIEVEMENT_ID_JUNIOR_PLAYER", 100, (bool success) =>{
					
				});
			}
			if(MadLevelProfile.IsCompleted ("Level9"))
			{
				Social.ReportProgress("YOUR_ACHIEVEMENT_ID_SENIOR_PLAYER", 100, (bool success) =>{
					
				});
			}
			if(MadLevelProfile.IsCompleted ("Level20"))
			{
				Social.ReportProgress("YOUR_ACHIEVEMENT_ID_MASTER_GAMER", 100, (bool success) =>{
					
				});
			}
			if(MadLevelProfile.IsCompleted ("Level36"))
			{
				Social.ReportProgress("YOUR_ACHIEVEMENT_ID_ULTIMATE_MASTER", 100, (bool success) =>{
					
				});
			}
		}
	}
	#region To show Achievements
	public void ToShowAchievement()
	{
		Social.ShowAchievementsUI();
		
	}
	#endregion
}
