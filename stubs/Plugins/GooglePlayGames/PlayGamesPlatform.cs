// Stand-in for the Google Play Games plug-in (GooglePlayGames): once activated it is the Social
// platform; sign-in completes at once with an id made from the device.
using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames.BasicApi;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform
    {
        class LocalUser : ILocalUser
        {
            public PlayGamesPlatform platform;
            public string userName { get; set; }
            public string id { get; set; }
            public bool authenticated { get; set; }

            public void Authenticate(Action<bool> callback)
            {
                platform.Authenticate(this, callback);
            }
        }

        static PlayGamesPlatform instance;
        static PlayGamesClientConfiguration configuration;

        readonly LocalUser user;

        PlayGamesPlatform()
        {
            user = new LocalUser { platform = this, userName = string.Empty, id = string.Empty };
        }

        public static bool DebugLogEnabled { get; set; }

        public static PlayGamesPlatform Instance
        {
            get { return instance ?? (instance = new PlayGamesPlatform()); }
        }

        public static void InitializeInstance(PlayGamesClientConfiguration config)
        {
            configuration = config;
        }

        public static PlayGamesPlatform Activate()
        {
            Social.Active = Instance;
            return Instance;
        }

        public ILocalUser localUser
        {
            get { return user; }
        }

        public void Authenticate(ILocalUser localUser, Action<bool> callback)
        {
            user.id = "g" + SystemInfo.deviceUniqueIdentifier;
            user.userName = "Player";
            user.authenticated = true;
            callback?.Invoke(true);
        }

        public void SignOut()
        {
            user.authenticated = false;
            user.id = string.Empty;
            user.userName = string.Empty;
        }

        /// <summary>Reaches the server only for a signed-in player.</summary>
        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            // This stub sends nothing: the callback gets only the sign-in state, where the plug-in
            // reports progress to Google Play Games.
            callback?.Invoke(user.authenticated);
        }

        /// <summary>
        /// This stub only logs, unlike the plug-in, which opens the achievements screen.
        /// </summary>
        public void ShowAchievementsUI()
        {
            if (DebugLogEnabled)
            {
                Debug.Log("PlayGamesPlatform: achievements UI");
            }
        }
    }
}
