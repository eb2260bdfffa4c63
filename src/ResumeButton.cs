/*
 * Reverses the pause menu: it plays the click sound, restarts the music, sets time back to normal
 * and hides the pause image and its three buttons.
 */
using UnityEngine;

public class ResumeButton : MonoBehaviour
{
	public GameObject PauseImage;
	public AudioSource LevelMusic;
	public GameObject ReplayButton;
	public GameObject resumeButton;
	public GameObject LevelmapButton;
	public AudioSource ButtonSound;
	
	public void OnClickOnResume()
	{
		ButtonSound.Play();
		LevelMusic.Play();
		Time.timeScale = 1f;
		PauseImage.SetActive(false);
		LevelmapButton.SetActive(false);
		resumeButton.SetActive(false);
		ReplayButton.SetActive(false);
		
	}
}
