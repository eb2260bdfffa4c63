// Plain stand-in for the Unity engine's scene manager (not the engine): scenes are not written, so
// loading one only records it as the active scene; the host builds a scene's objects itself.
// Written for this project from what its scripts call.
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        static Scene active;

        public static readonly List<Scene> loaded = new List<Scene>();   // stand-in only: every load, in turn

        public static void LoadScene(string sceneName) { Load(new Scene { name = sceneName, buildIndex = -1 }); }
        public static void LoadScene(int sceneBuildIndex) { Load(new Scene { name = "", buildIndex = sceneBuildIndex }); }
        public static Scene GetActiveScene() { return active; }

        static void Load(Scene scene) { active = scene; loaded.Add(scene); }

        internal static void Reset() { loaded.Clear(); active = new Scene { name = "", buildIndex = -1 }; }
    }
}
