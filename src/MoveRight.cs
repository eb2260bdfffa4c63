/*
 * Drives sideways movement between two x limits. Pointer events on the buttons set the left and
 * right hold flags, and StartMoving stores the speed and turns the model. Each frame, Update uses
 * those flags and the limits to pass either that speed or zero to Move.
 */
using UnityEngine;

public class MoveRight : MonoBehaviour {

      public float hInput;
      Animator anim;
      public Rigidbody rBody;
	public int playerleftRestiction;
	public int playerRightRestiction;
	public float leftplayerposition;
	public float rightplayerposition;
	// Use this for initialization
	void Start () {
		anim = GetComponent<Animator> ();
		rBody = GetComponent<Rigidbody> ();
	}
	
	// Update is called once per frame
	void Update () {

		// At or past the left limit the body stops unless the right button is held; since Move
		// overwrites velocity, the last call in the frame wins.
		if (transform.position.x <= leftplayerposition) {
			if (playerleftRestiction == 1 | playerleftRestiction == 0) {
				Move (0f);
			}
			if (playerRightRestiction == 1) {
				Move (hInput);
			}
			if (playerRightRestiction == 0) {
				Move (0f);
			}
		}
		if (transform.position.x >= leftplayerposition) {
			if (transform.position.x <= rightplayerposition) {
				Move (hInput);
			}
		}
		// At or past the right limit the same rule applies, with movement allowed only while the
		// left button is held.
		if (transform.position.x >= rightplayerposition) {
			if (playerRightRestiction == 1 | playerRightRestiction == 0) {
				Move (0f);
			}
			if (playerleftRestiction == 1) {
				Move (hInput);
			}
			if (playerleftRestiction == 0) {
				Move (0f);
			}
		}
    }
	public void  OnLeftButtonPointerdown()
	{
			playerleftRestiction = 1;
	}
	public void  OnLeftButtonPointerup()
	{
			playerleftRestiction = 0;
	}
	public void  OnRightButtonPointerup()
	{
			playerRightRestiction = 0;
	
	}
	public void  OnRightButtonPointerdown()
	{
			playerRightRestiction = 1;
	}
	/// <summary>
	/// The Vector2 becomes a Vector3 with zero z, and y is also 0, so each call also cancels any
	/// vertical velocity.
	/// </summary>
	public void  Move(float HorizontalInput)
	{
		rBody.velocity =new Vector2(HorizontalInput, 0f);
	
	
	}

     /// <summary>
     /// A zero input sets Run to 0 and keeps the current facing; a positive input turns to 89
     /// degrees and a negative one to -89.
     /// </summary>
     public void StartMoving(float HorizontalInput)
     {
         hInput = HorizontalInput;       
         anim.SetFloat("Run", Mathf.Abs(HorizontalInput));
         if (HorizontalInput > 0)
         {
             transform.eulerAngles = new Vector2(0, 89);
         }
         if (HorizontalInput < 0)
         {
             transform.eulerAngles = new Vector2(0, -89);
         }
     }
}
