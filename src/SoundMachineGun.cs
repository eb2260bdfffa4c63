using UnityEngine;

/// <summary>
/// Has empty Start and Update.
/// </summary>
public class SOundMachineGun : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
