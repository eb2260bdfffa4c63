// Plain stand-in for the Unity engine's social API (not the engine): Social forwards to the active
// platform; until another is activated that is a local one that signs the player in and keeps the
// reported progress where the host can read it. Written for this project from what its scripts call.
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        void Authenticate(Action<bool> callback);
        bool authenticated { get; }
    }

    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }
        void ReportProgress(string achievementID, double progress, Action<bool> callback);
        void ShowAchievementsUI();
    }

    public class Local : ISocialPlatform
    {
        readonly LocalUser user = new LocalUser();
        public readonly Dictionary<string, double> progress = new Dictionary<string, double>();   // stand-in only

        public ILocalUser localUser { get { return user; } }
        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            this.progress[achievementID] = progress;
            if (callback != null) callback(true);
        }
        public void ShowAchievementsUI() { }

        class LocalUser : ILocalUser
        {
            public bool authenticated { get; private set; }
            public void Authenticate(Action<bool> callback) { authenticated = true; if (callback != null) callback(true); }
        }
    }
}

namespace UnityEngine
{
    public static class Social
    {
        public static ISocialPlatform Active { get; set; } = new Local();
        public static ILocalUser localUser { get { return Active.localUser; } }
        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            Active.ReportProgress(achievementID, progress, callback);
        }
        public static void ShowAchievementsUI() { Active.ShowAchievementsUI(); }
    }
}
