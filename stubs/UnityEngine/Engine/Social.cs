// Stand-in for the Unity engine's Social API and its UnityEngine.SocialPlatforms interfaces.
using System;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
    public interface IUserProfile
    {
        string userName { get; }
        string id { get; }
    }

    public interface ILocalUser : IUserProfile
    {
        bool authenticated { get; }
        void Authenticate(Action<bool> callback);
    }

    /// <summary>
    /// Unity's ISocialPlatform also declares members for users, scores, leaderboards and loading
    /// achievements, and this stub keeps only these four. Its IUserProfile and ILocalUser above
    /// likewise lack Unity's isFriend, state, image, friends and underage members.
    /// </summary>
    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }
        void Authenticate(ILocalUser user, Action<bool> callback);
        void ReportProgress(string achievementID, double progress, Action<bool> callback);
        void ShowAchievementsUI();
    }

    /// <summary>The platform in force until a plug-in sets Social.Active; sign-in completes with an id made from the device.</summary>
    public class Local : ISocialPlatform
    {
        class User : ILocalUser
        {
            public Local platform;
            public string userName { get; set; }
            public string id { get; set; }
            public bool authenticated { get; set; }

            public void Authenticate(Action<bool> callback)
            {
                platform.Authenticate(this, callback);
            }
        }

        readonly User user;

        public Local()
        {
            user = new User { platform = this, userName = string.Empty, id = string.Empty };
        }

        public ILocalUser localUser
        {
            get { return user; }
        }

        public void Authenticate(ILocalUser localUser, Action<bool> callback)
        {
            user.id = "local-" + SystemInfo.deviceUniqueIdentifier;
            user.userName = "LocalUser";
            user.authenticated = true;
            if (callback != null)
            {
                callback(true);
            }
        }

        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            if (callback != null)
            {
                callback(user.authenticated);
            }
        }

        public void ShowAchievementsUI()
        {
            Debug.Log("Social: achievements UI");
        }
    }
}

namespace UnityEngine
{
    public static class Social
    {
        static ISocialPlatform active;

        public static ISocialPlatform Active
        {
            get
            {
                if (active == null)
                {
                    active = new Local();
                }
                return active;
            }
            set { active = value; }
        }

        public static ILocalUser localUser
        {
            get { return Active.localUser; }
        }

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            Active.ReportProgress(achievementID, progress, callback);
        }

        public static void ShowAchievementsUI()
        {
            Active.ShowAchievementsUI();
        }
    }
}
