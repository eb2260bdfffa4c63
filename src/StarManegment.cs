/*
 * Plays the end-of-level result screen from WaveSpawner.Starint: zero shows the defeat panel and
 * its buttons at once, while one to three shows victory and plays the star animations one after
 * another. Start sets the timers for the second star and for the buttons, and Update counts them
 * down with Time.deltaTime.
 */
using UnityEngine;
using UnityEngine.UI;
public class StarManegment : MonoBehaviour {
	public Animator star1anim;
	public Animator star2anim;
	public Animator star3anim;
	public AudioSource WInSound;
	public AudioSource LoseSound;
	public GameObject Victory;
	public GameObject Defeat; 
	public AudioSource StarSound;
	public GameObject MoneyGameover; 
	private float star2dealy;
	private float star3delay = 2.50f;
	private float Timeforgameoverbutton;
	public GameObject NextButton;
	public GameObject ReplayButton;
	public GameObject LevelMapButton;	
	
	void Start () {
		if(WaveSpawner.Starint ==3)
		{
			StarSound.Play ();
			Debug.Log ("hurray3");
			star1anim.Play("Star1anim",-1,0f);
			star2dealy = 1.5f;
			Timeforgameoverbutton = 5.7f;
			
		}	
		if(WaveSpawner.Starint ==2)
		{
			StarSound.Play ();
			Debug.Log ("hurray2");
			star1anim.Play("Star1anim",-1,0f);
			star2dealy = 1.5f;
			Timeforgameoverbutton = 2.8f;
			
		}
		if(WaveSpawner.Starint ==1)
		{
			Debug.Log ("hurray1");
			StarSound.Play ();
			star1anim.Play("Star1anim",-1,0f);
			Timeforgameoverbutton = 1.1f;
		}
		
		if(WaveSpawner.Starint == 0)
		{
			Victory.SetActive (false);
			Defeat.SetActive (true);
			MoneyGameover.SetActive (true);
			LoseSound.Play ();
			NextButton.SetActive (true);
			LevelMapButton.SetActive (true);
			ReplayButton.SetActive (true);
		}
		else
		{
			Victory.SetActive (true);
			Defeat.SetActive (false);
			MoneyGameover.SetActive (false);
			WInSound.Play ();
		}
		
		
	}
	void Update ()
	{		
		Timeforgameoverbutton = Timeforgameoverbutton - Time.deltaTime;
		if(Timeforgameoverbutton <= 0)
		{
			NextButton.SetActive (true);
			LevelMapButton.SetActive (true);
			ReplayButton.SetActive (true);

		}
		
		
		if(WaveSpawner.Starint ==2)
		{
			star2dealy = star2dealy - Time.deltaTime;
			if(star2dealy <= 0)
			{
				StarSound.Play ();
				star2anim.Play("Star2anim",-1,0f);
				// Pushing the delay to 500 seconds keeps it from reaching zero again while the
				// screen is up, so the second star plays once.
				star2dealy = 500;
			}
		}
		
		if(WaveSpawner.Starint ==3)
		{
			star2dealy = star2dealy - Time.deltaTime;
			if(star2dealy <= 0)
			{
				star2anim.Play("Star2anim",-1,0f);
				
				StarSound.Play ();				
				// star3delay also counts down from Start, but at about 1.5 s, before it reaches
				// zero, it is reset to 2.5, so the third star plays near 4 s.
				star3delay = 2.5f;
				star2dealy = 500;
			}
			if(star3delay > 0)
			{
				star3delay = star3delay - Time.deltaTime;				
			}			
			if(star3delay <= 0)
			{
				StarSound.Play ();
				star3anim.Play("Star3anim",-1,0f);
				star3delay = 500;
			}

		}
		
		

		
	}
}
