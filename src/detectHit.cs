/*
 * Lowers a health slider by 10 each time a collider tagged "player" enters this object's trigger,
 * and sets the animator's isDead flag once the slider reaches zero or below.
 */
using UnityEngine;
using UnityEngine.UI;

public class detectHit : MonoBehaviour
{
    private Animator anim;
    public Slider healthbar;

    void Start()
    {
        anim = GetComponent<Animator>();
    }

    void OnTriggerEnter(Collider other)
    {
        switch (other.tag)//detects a collider with tag player and kills it
        {
            case "player":
                healthbar.value -= 10;
                if (healthbar.value <= 0)
                {
                    anim.SetBool("isDead", true);
                }
                break;

        }



    }




    void Update()
    {

    }
}
