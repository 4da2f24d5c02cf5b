// Stand-in for the Instagram API plug-in (Instagram): Auth signs in at once as a user made from the
// device, who follows the users of the devices the setting STANDIN_FOLLOWS names (device names as
// STANDIN_DEVICE gives them, separated by commas). The access token is kept with the device's data.
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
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

        public string AccessToken
        {
            get { return PlayerPrefs.GetString("Instagram.access_token"); }
            set { PlayerPrefs.SetString("Instagram.access_token", value); }
        }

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
                string follows = Environment.GetEnvironmentVariable("STANDIN_FOLLOWS") ?? string.Empty;
                OnUserFollowsRetrieved?.Invoke(this, follows.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(device => new User { Id = UserIdOf(device.Trim()) }).ToArray());
            }
        }

        /// <summary>
        /// The user made from a device of that name: its device id (SystemInfo.deviceUniqueIdentifier there).
        /// </summary>
        public static string UserIdOf(string device)
        {
            using (var sha = SHA1.Create())
                return string.Concat(sha.ComputeHash(Encoding.UTF8.GetBytes(device)).Select(b => b.ToString("x2")));
        }
    }
}
