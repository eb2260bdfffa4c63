// Plain stand-in for the Google Play Games sign-in and achievements library (not the library),
// written for this project from what its scripts call: sign-in answers success, and progress
// reported once signed in is kept per achievement id where the host can read it.
using System;
using System.Collections.Generic;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames.BasicApi
{
    public struct PlayGamesClientConfiguration
    {
        public class Builder
        {
            public PlayGamesClientConfiguration Build() { return new PlayGamesClientConfiguration(); }
        }
    }
}

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform
    {
        static PlayGamesPlatform instance;
        readonly User user = new User();
        public readonly Dictionary<string, double> progress = new Dictionary<string, double>();   // stand-in only
        public int achievementsShown;   // stand-in only

        static PlayGamesPlatform() { Host.resetting += () => instance = null; }

        public static void InitializeInstance(PlayGamesClientConfiguration configuration) { instance = new PlayGamesPlatform(); }

        public static PlayGamesPlatform Activate()
        {
            if (instance == null) instance = new PlayGamesPlatform();
            Social.Active = instance;
            return instance;
        }

        public ILocalUser localUser { get { return user; } }

        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            if (user.authenticated) this.progress[achievementID] = progress;
            if (callback != null) callback(user.authenticated);
        }

        public void IncrementAchievement(string achievementID, int steps, Action<bool> callback)
        {
            if (user.authenticated) progress[achievementID] = (progress.TryGetValue(achievementID, out double had) ? had : 0) + steps;
            if (callback != null) callback(user.authenticated);
        }

        public void ShowAchievementsUI() { achievementsShown++; }

        class User : ILocalUser
        {
            public bool authenticated { get; private set; }
            public void Authenticate(Action<bool> callback) { authenticated = true; if (callback != null) callback(true); }
        }
    }
}
