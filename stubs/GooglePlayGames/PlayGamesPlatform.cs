// Stand-in for the rest of the Google Play Games plug-in and its service (sign-in, leaderboards,
// achievements): not the real client. Sign-in always succeeds, as the player whose display name
// the host sets; scores and achievement progress are kept here and printed by the UI calls.
using System;
using System.Collections.Generic;
using System.Linq;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.Multiplayer;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform, ILocalUser
    {
        /// <summary>Host side: the display name that the player signs in with.</summary>
        public static string UserName = "Player1";
        public static bool DebugLogEnabled;
        static PlayGamesPlatform instance;

        public static PlayGamesPlatform Instance { get { return instance ?? (instance = new PlayGamesPlatform()); } }

        public RealTimeMultiplayerClient RealTime { get; }
        public bool Authenticated { get; private set; }
        public Dictionary<string, long> Scores { get; } = new Dictionary<string, long>();
        public Dictionary<string, double> Achievements { get; } = new Dictionary<string, double>();

        PlayGamesPlatform() { RealTime = new RealTimeMultiplayerClient(this); }

        /// <summary>
        /// The configuration is ignored here; the real plug-in builds its client from it.
        /// </summary>
        public static void InitializeInstance(PlayGamesClientConfiguration configuration) { instance = Instance; }

        public static PlayGamesPlatform Activate()
        {
            Social.Active = Instance;
            return Instance;
        }

        public void RegisterInvitationDelegate(InvitationReceivedDelegate deleg) { RealTime.invitationDelegate = deleg; }

        public ILocalUser localUser { get { return this; } }

        public void Authenticate(Action<bool> callback)
        {
            Authenticated = true;
            Debug.Log("Play Games: signed in as " + UserName);
            callback(true);
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            if (Authenticated)
                Scores[board] = Math.Max(score, Scores.TryGetValue(board, out long best) ? best : 0);
            Debug.Log("Play Games: score " + score + " to " + board + (Authenticated ? "" : " refused: not signed in"));
            callback(Authenticated);
        }

        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            if (Authenticated)
                Achievements[achievementID] = progress;
            Debug.Log("Play Games: achievement " + achievementID + " at " + progress + "%" + (Authenticated ? "" : " refused: not signed in"));
            callback(Authenticated);
        }

        public void ShowLeaderboardUI() { Debug.Log("Play Games leaderboards: " + string.Join(", ", Scores.Select(s => s.Key + " " + s.Value))); }

        public void ShowAchievementsUI() { Debug.Log("Play Games achievements: " + string.Join(", ", Achievements.Select(a => a.Key + " " + a.Value + "%"))); }
    }
}

namespace GooglePlayGames.BasicApi
{
    public class PlayGamesClientConfiguration
    {
        public class Builder
        {
            public Builder RequireGooglePlus() { return this; }
            public PlayGamesClientConfiguration Build() { return new PlayGamesClientConfiguration(); }
        }
    }

    // Named only by the plug-in's own files: declarations.
    public enum ResponseStatus { }
}

namespace GooglePlayGames.BasicApi.Events
{
    public interface IEvent { }
}

namespace GooglePlayGames.Native.PInvoke
{
    public class PlatformConfiguration { }
}
