// Small working replacement for the Mad Level Manager level-progress library (not the library),
// written for this project from what its scripts call: each level's completion is kept in
// PlayerPrefs, so it lasts like the rest of the save; Reset clears them all.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace MadLevelManager
{
    public static class MadLevelProfile
    {
        const string Key = "MadLevelProfile.completed";

        static List<string> Completed()
        {
            string saved = PlayerPrefs.GetString(Key);
            return saved == "" ? new List<string>() : new List<string>(saved.Split('|'));
        }

        public static bool IsCompleted(string levelName) { return Completed().Contains(levelName); }

        public static void SetCompleted(string levelName, bool completed)
        {
            List<string> levels = Completed();
            levels.Remove(levelName);
            if (completed) levels.Add(levelName);
            PlayerPrefs.SetString(Key, string.Join("|", levels));
        }

        public static void Reset() { PlayerPrefs.DeleteKey(Key); }
    }

    public static class MadLevel
    {
        // Loads the active scene again.
        public static void ReloadCurrent()
        {
            Scene current = SceneManager.GetActiveScene();
            if (current.buildIndex >= 0) SceneManager.LoadScene(current.buildIndex);
            else SceneManager.LoadScene(current.name);
        }
    }

    // A sprite whose input events the host raises through these delegates.
    public class MadSprite : MonoBehaviour
    {
        public delegate void Handler(MadSprite sprite);
        public Handler onMouseEnter, onMouseExit, onMouseDown, onTap;

        public void AnimScaleTo(Vector3 scale, float time, MadiTween.EaseType easing) { transform.localScale = scale; }
    }

    public class MadiTween
    {
        public enum EaseType { easeOutElastic }
    }
}
