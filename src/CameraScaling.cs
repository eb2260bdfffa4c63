using UnityEngine;

/// <summary>
/// Forces the main camera to a fixed portrait aspect, 720/1024 = 0.703, whatever the device screen.
/// </summary>
public class CameraScaling : MonoBehaviour
{
    public float width = 720f;
    public float height = 1024f;

    // Start is called before the first frame update
    void Start()
    {
        Camera.main.aspect = width / height;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
