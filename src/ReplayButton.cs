/*
 * Reloads the level just played. It resumes time, plays the click sound, then loads the scene
 * named Level plus ReplayFunction.replaynumber, matching numbers 1 to 36 inside nested range
 * tests.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using MadLevelManager;
public class ReplayButton : MonoBehaviour
{
	public AudioSource ButtonSound;
	public void OnClickOnReplayButton()
	{
		
		// Time.timeScale is global and survives a scene load, so it must be reset here or the
		// reloaded level would start frozen after a pause.
		Time.timeScale = 1f;
		ButtonSound.Play();
		// replaynumber picks the band it is checked against: 1–8, 9–17, 18–26 or 27–36, so the
		// level just played loads again whatever the progress.
		if(ReplayFunction.replaynumber >= 9)
		{
			
			// Example: replaynumber 20 passes the test for 9 and this one, fails the test for 27,
			// and reaches the else below, which loads Level20.
			if(ReplayFunction.replaynumber >= 18)
			{
				if(ReplayFunction.replaynumber >= 27)
				{
					// These are plain ifs, not else ifs, but at most one can match because each
					// checks a different value.
					if(ReplayFunction.replaynumber == 27)
					{
						SceneManager.LoadScene("Level27");
					}
					
					if(ReplayFunction.replaynumber == 28)
					{
						SceneManager.LoadScene("Level28");
					}
					
					if(ReplayFunction.replaynumber == 29)
					{
						SceneManager.LoadScene("Level29");
					}
					
					if(ReplayFunction.replaynumber == 30)
					{
						SceneManager.LoadScene("Level30");
					}
					
					if(ReplayFunction.replaynumber == 31)
					{
						SceneManager.LoadScene("Level31");
					}
					
					if(ReplayFunction.replaynumber == 32)
					{
						SceneManager.LoadScene("Level32");
					}
					if(ReplayFunction.replaynumber == 33)
					{
						SceneManager.LoadScene("Level33");
					}
					
					if(ReplayFunction.replaynumber == 34)
					{
						SceneManager.LoadScene("Level34");
					}
					
					if(ReplayFunction.replaynumber == 35)
					{
						SceneManager.LoadScene("Level35");
					}
					
					if(ReplayFunction.replaynumber == 36)
					{
						SceneManager.LoadScene("Level36");
					}
					
				}
				
				else{
					// Reached for 18 up to 26.
					if(ReplayFunction.replaynumber == 18)
					{
						SceneManager.LoadScene("Level18");
					}
					
					if(ReplayFunction.replaynumber == 19)
					{
						SceneManager.LoadScene("Level19");
					}
					
					if(ReplayFunction.replaynumber == 20)
					{
						SceneManager.LoadScene("Level20");
					}
					
					if(ReplayFunction.replaynumber == 21)
					{
						SceneManager.LoadScene("Level21");
					}
					
					if(ReplayFunction.replaynumber == 22)
					{
						SceneManager.LoadScene("Level22");
					}
					
					if(ReplayFunction.replaynumber == 23)
					{
						SceneManager.LoadScene("Level23");
					}
					if(ReplayFunction.replaynumber == 24)
					{
						SceneManager.LoadScene("Level24");
					}
					
					if(ReplayFunction.replaynumber == 25)
					{
						SceneManager.LoadScene("Level25");
					}
					
					if(ReplayFunction.replaynumber == 26)
					{
						SceneManager.LoadScene("Level26");
					}
					
				}
				
				
			}
			else{
				// Reached for 9 up to 17.
				if(ReplayFunction.replaynumber == 9)
				{
					SceneManager.LoadScene("Level9");
				}
				
				if(ReplayFunction.replaynumber == 10)
				{
					SceneManager.LoadScene("Level10");
				}
				
				if(ReplayFunction.replaynumber == 11)
				{
					SceneManager.LoadScene("Level11");
				}
				
				if(ReplayFunction.replaynumber == 12)
				{
					SceneManager.LoadScene("Level12");
				}
				
				if(ReplayFunction.replaynumber == 13)
				{
					SceneManager.LoadScene("Level13");
				}
				if(ReplayFunction.replaynumber == 14)
				{
					SceneManager.LoadScene("Level14");
				}
				
				if(ReplayFunction.replaynumber == 15)
				{
					SceneManager.LoadScene("Level15");
				}
				
				if(ReplayFunction.replaynumber == 16)
				{
					SceneManager.LoadScene("Level16");
				}
				
				if(ReplayFunction.replaynumber == 17)
				{
					SceneManager.LoadScene("Level17");
				}
				
			}
			
			
			
		}
		
		
		else{
			
			
			// A replaynumber of 0 or below, or above 36, matches no test, so only the time scale
			// and sound change and no scene loads.
			if(ReplayFunction.replaynumber == 1)
			{
				// Each name passed to LoadScene must be a scene in the build settings, or Unity
				// logs an error and loads nothing.
				SceneManager.LoadScene("Level1");
			}
			
			if(ReplayFunction.replaynumber == 2)
			{
				SceneManager.LoadScene("Level2");
			}
			
			if(ReplayFunction.replaynumber == 3)
			{
				SceneManager.LoadScene("Level3");
			}
			
			if(ReplayFunction.replaynumber == 4)
			{
				SceneManager.LoadScene("Level4");
			}
			
			if(ReplayFunction.replaynumber == 5)
			{
				SceneManager.LoadScene("Level5");
			}
			if(ReplayFunction.replaynumber == 6)
			{
				SceneManager.LoadScene("Level6");
			}
			
			if(ReplayFunction.replaynumber == 7)
			{
				SceneManager.LoadScene("Level7");
			}
			
			
			if(ReplayFunction.replaynumber == 8)
			{
				SceneManager.LoadScene("Level8");
			}
			
		}
	}
}
