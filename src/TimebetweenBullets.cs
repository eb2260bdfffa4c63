using UnityEngine;
using UnityEngine.UI;

public class TimebetweenBullets : MonoBehaviour {
	/// <summary>
	/// This is static, so every instance shares one cooldown and each instance's Update shortens
	/// it.
	/// </summary>
	public static float bulletTime = 2f;
	private Button ShootButton;
	void Start()
	{
		ShootButton = GetComponent<Button>();
	}
	/// <summary>
	/// The shoot button stays locked until the shared cooldown reaches zero, which is 2 seconds
	/// from the start.
	/// </summary>
	void Update () {
		if (bulletTime > 0) {
			bulletTime -= Time.deltaTime;
		}
		
		//check if the button should be disabled
		if (bulletTime <= 0) {
			//enable the button
			ShootButton.interactable = true;
		}
		else
		{
			//disable the button
			ShootButton.interactable = false;
		}
	}
}
