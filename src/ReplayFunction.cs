/*
 * On start, puts this scene's inspector-set currentlevelreplaynumber into the static replaynumber
 * and saves it under "replaynumber", replacing the value just read.
 */
using UnityEngine;

public class ReplayFunction : MonoBehaviour {
    public static int replaynumber;

    public int currentlevelreplaynumber;
    void Start( )
    {
        PlayerPrefs.GetInt("replaynumber");//get value
        ReplayFunction.replaynumber = PlayerPrefs.GetInt("replaynumber");
        ReplayFunction.replaynumber = currentlevelreplaynumber;
        PlayerPrefs.SetInt("replaynumber", ReplayFunction.replaynumber);

    }
    // Update is called once per frame
    void Update () {
		
	}
}
