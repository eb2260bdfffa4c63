using UnityEngine;
using MadLevelManager;

namespace MadLevelManager
{
    // This script resets the level profile and reloads the current scene.
    public class ResetProfileScript : MonoBehaviour
    {   
        // Can the profile also be reset on 'R' button? (default: false).
        public bool resetOnRKey = false;

        // Use this for initialization
        void Start () {
            // Hover, press and tap are wired only when a MadSprite sits on the same object;
            // without one, only the R key path in Update can reset.
            MadSprite sprite = GetComponent<MadSprite>();
            if (sprite != null) {
                sprite.onMouseEnter += delegate (MadSprite s) {
                    sprite.AnimScaleTo(Vector3.one * 1.5f, 1, MadiTween.EaseType.easeOutElastic);
                };

                sprite.onMouseExit += delegate(MadSprite s) {
                    sprite.AnimScaleTo(Vector3.one, 1, MadiTween.EaseType.easeOutElastic);
                };

                // The same delegate is assigned to onTap and added to onMouseDown, so a click and
                // a touch both clear every level status before the scene reloads.
                sprite.onMouseDown += sprite.onTap = delegate(MadSprite s) {
                    // reset level statuses
                    MadLevelProfile.Reset();

                    // reload the scene
                    MadLevel.ReloadCurrent();
                };
            }
        }

        // Update is called once per frame
        void Update () {
            // GetKey is true on every frame the key is held, so holding R resets and reloads
            // repeatedly, not once.
            if (resetOnRKey && Input.GetKey(KeyCode.R)) {
                // reset level statuses
                MadLevelProfile.Reset();

                // reload the scene
                MadLevel.ReloadCurrent();
            }
        }
    }
}
