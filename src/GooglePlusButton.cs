/*
 * Declares an empty component with no fields or behaviour.
 */
using UnityEngine;
using UnityEngine.UI;

public class GooglePlusButton : MonoBehaviour
{

}
