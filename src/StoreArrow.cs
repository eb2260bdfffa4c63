using UnityEngine;

/// <summary>
/// This behaviour is empty, so attaching it changes nothing.
/// </summary>
public class StoreArrow : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
