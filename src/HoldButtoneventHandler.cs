using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

/// <summary>
/// Fires its event each frame the button is held and the shared shot cooldown has reached 0.
/// </summary>
public class HoldButtoneventHandler : MonoBehaviour{

    public UnityEvent OnButtonHeld;
    Button newbutton;
    bool pressed = false;

    // Use this for initialization
    void Start()
    {

    }

    public void SetPressed(bool value)
    {
        pressed = value;
    }

    // Update is called once per frame
    public void Update()
    {
        // Nothing here counts bulletTime down, so held firing relies on it decreasing elsewhere.
        if (TimebetweenBullets.bulletTime <= 0f && pressed == true)
        {
            OnButtonHeld.Invoke();
        }
    }
}
