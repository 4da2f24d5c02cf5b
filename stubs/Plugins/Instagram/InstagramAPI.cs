// Stand-in for the Instagram API plug-in (Instagram): Auth signs in at once as a user made from the
// device, who follows no one.
using System;
using UnityEngine;

namespace Instagram
{
    public class User
    {
        public string Id;
    }

    public class InstagramAPI
    {
        static InstagramAPI instance;

        public static InstagramAPI Instance
        {
            get { return instance ?? (instance = new InstagramAPI()); }
        }

        public event Action<InstagramAPI> OnLogin;
        public event Action<InstagramAPI> OnLoginCanceled;
        public event Action<InstagramAPI, User> OnUserSelf;
        public event Action<InstagramAPI, User> OnUserRetrieved;
        public event Action<InstagramAPI, User[]> OnUserFollowsRetrieved;

        public string AccessToken { get; set; }

        public bool IsLoggedIn
        {
            get { return !string.IsNullOrEmpty(AccessToken); }
        }

        public void Auth(string redirectUri, string[] scopes)
        {
            AccessToken = "device-" + SystemInfo.deviceUniqueIdentifier;
            OnLogin?.Invoke(this);
        }

        public void GetUser()
        {
            if (IsLoggedIn)
            {
                OnUserSelf?.Invoke(this, new User { Id = SystemInfo.deviceUniqueIdentifier });
            }
        }

        public void GetUserFollows()
        {
            if (IsLoggedIn)
            {
                OnUserFollowsRetrieved?.Invoke(this, new User[0]);
            }
        }
    }
}
