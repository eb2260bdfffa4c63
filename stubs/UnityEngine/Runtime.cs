// Plain stand-in for the Unity engine (not the engine): Time, Input, Application, PlayerPrefs and
// WaitForSeconds, state that the host or the scripts set, written for this project from what its
// scripts call.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static float timeScale = 1f;
    }

    public enum KeyCode { R = 114 }

    public static class Input
    {
        static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        static readonly HashSet<string> buttons = new HashSet<string>();

        public static int touchCount;
        public static bool GetKey(KeyCode key) { return keys.Contains(key); }
        public static bool GetButton(string buttonName) { return buttons.Contains(buttonName); }

        // Stand-in only: the host holds or releases a key or a virtual button.
        public static void SetKey(KeyCode key, bool held) { if (held) keys.Add(key); else keys.Remove(key); }
        public static void SetButton(string buttonName, bool held) { if (held) buttons.Add(buttonName); else buttons.Remove(buttonName); }

        internal static void Reset() { keys.Clear(); buttons.Clear(); touchCount = 0; }
    }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
    }

    // Kept in memory for the process; a missing key, or one saved as another type, reads 0, 0f or "".
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> saved = new Dictionary<string, object>();

        public static int GetInt(string key) { return saved.TryGetValue(key, out object v) && v is int i ? i : 0; }
        public static float GetFloat(string key) { return saved.TryGetValue(key, out object v) && v is float f ? f : 0f; }
        public static string GetString(string key) { return saved.TryGetValue(key, out object v) && v is string s ? s : ""; }
        public static void SetInt(string key, int value) { saved[key] = value; }
        public static void SetFloat(string key, float value) { saved[key] = value; }
        public static void SetString(string key, string value) { saved[key] = value; }
        public static void DeleteKey(string key) { saved.Remove(key); }

        internal static void Reset() { saved.Clear(); }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
}
