/*
 * Holds the main-platform entry for Google Play Games. Initialize configures and activates
 * PlayGamesPlatform. Authenticate calls Social.localUser.Authenticate, and its callback sets the
 * state and KeepSignIn and then calls OnAuthenticate, which sets them again, stores them under the
 * PlayerPrefs key "Google+" and updates the option panel toggle. Load reads that key back, so
 * KeepSignIn defaults to true when the key is absent or cannot be parsed.
 */
using System;
using UnityEngine.SocialPlatforms;
using UnityEngine;
using UnityEngine.UI;

namespace Authentication
{
	[System.Serializable]
	public class Google : AuthenticationManager.Platform
	{
		public Google()
		{
			KeepSignIn = true;
		}

		bool isLinking = false;
		public override bool Linking()
		{
			return isLinking;
		}

		public override string GetUserId()
		{
			// Returns an empty id until the local user is authenticated.
			return Social.localUser.authenticated ?  Social.localUser.id : string.Empty;
		}

		private AndroidJavaObject m_Plugin;

        public override bool IsMainPlatform()
		{
			return true;
		}

		public override void Authenticate()
		{
			Now = State.Signing;
			// The token is cleared at the start of each sign-in attempt.
			Token = string.Empty;
            Social.localUser.Authenticate((bool success) =>
            {
				if (success)
				{
					PlayerPrefs.SetString("Google+", Boolean.TrueString);
					KeepSignIn = true;
					Now = State.SignIned;
				}
				else
				{
					PlayerPrefs.SetString("Google+", Boolean.FalseString);
					KeepSignIn = false;
					Now = State.SignOuted;
				}

				OnAuthenticate(success);
			});
		}

		public override void Save()
		{
			if (KeepSignIn)
			{
				PlayerPrefs.SetString("Google+", Boolean.TrueString);
			}
			else
			{
				PlayerPrefs.SetString("Google+", Boolean.FalseString);
			}
		}

		public static Google Load()
		{
			var ret = new Google();

			// PlayerPrefs.GetString returns an empty string for a missing key, which counts as
			// "never stored" and keeps sign-in on.
			var had_signin = PlayerPrefs.GetString("Google+");
			if (string.IsNullOrEmpty(had_signin))
			{
				ret.KeepSignIn = true;
			}
			else if (!Boolean.TryParse(had_signin, out ret.KeepSignIn))
			{
				ret.KeepSignIn = true;
			}

			return ret;
		}

		public override void Initialize()
		{
			// The state is Idle after setup. Authenticate must be called separately to sign in.
			Now = State.Idle;
			var builder = new GooglePlayGames.BasicApi.PlayGamesClientConfiguration.Builder();
			builder.RequireGooglePlus();
			var config = builder.Build();

			GooglePlayGames.PlayGamesPlatform.InitializeInstance(config);
			GooglePlayGames.PlayGamesPlatform.DebugLogEnabled = false;
			GooglePlayGames.PlayGamesPlatform.Activate();

		}

		public override void SignOut()
		{
			GooglePlayGames.PlayGamesPlatform.Instance.SignOut();
			// Storing false here makes Load give KeepSignIn false on the next run.
			PlayerPrefs.SetString("Google+", Boolean.FalseString);
			KeepSignIn = false;
			Now = State.SignOuted;
		}

        public override void OnAuthenticate(bool result)
        {
			if (result)
			{
				Now = State.SignIned;
				KeepSignIn = true;
			}
			else
			{
				Now = State.SignOuted;
				KeepSignIn = false;
			}

			Save();

            if (UIManager.Instance != null)
            {
                UI.OptionPanel panel;
                if (UIManager.Instance.TryGetPanel<UI.OptionPanel>(out panel))
                {
                    // The static isRefresh flag is cleared only while the toggle is set, and
                    // restored right after.
                    UI.OptionPanel.isRefresh = false;
                    panel.AuthMainPlatform.isOn = result;                    
                    UI.OptionPanel.isRefresh = true;
                }
            }
        }

		public override Schema.Enums.Platform.Type PlatformType()
		{
			return Schema.Enums.Platform.Type.Google;
		}
    }
}
