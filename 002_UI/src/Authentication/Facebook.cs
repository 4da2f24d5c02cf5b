/*
 * Holds the Facebook sign-in entry, which keeps only a KeepSignIn flag in a one-line file under
 * Application.persistentDataPath. Save writes the flag and overwrites the file. Load reads it
 * back, and a missing file or a read or parse error leaves the default false. Authenticate and
 * Initialize only change the state. OnAuthenticate stores the result, saves it and mirrors it into
 * the option panel's Facebook toggle.
 */
using Schema.Enums;
using UnityEngine;
using UnityEngine.UI;
using System.IO;
using System.Text;

namespace Authentication
{
    [System.Serializable]
    public class Facebook : AuthenticationManager.Platform
    {
        public string UserId = string.Empty;

        public Facebook()
        {
			KeepSignIn = false;
        }

		public override string GetUserId()
		{
			return string.Empty;
		}

		public override void SetUserId(string value)
		{
			UserId = value;
			Save();
		}

        public override bool IsMainPlatform()
        {
            return false;
        }

        public override void Authenticate()
        {
			Now = State.Signing;
        }

        public override void Save()
        {
			if (Directory.Exists(Application.persistentDataPath) == false)
			{
				Directory.CreateDirectory(Application.persistentDataPath);
			}
			// Load reads this same file name, so the two paths must stay identical.
			var path = Application.persistentDataPath + "/" + "FacebookPlatform.dat";
			// The false argument overwrites the file. The text is written as UTF-16, and Load's
			// StreamReader detects that from the byte order mark.
			var writer = new StreamWriter(path, false, Encoding.Unicode);
			if (writer == null) return;

			writer.WriteLine(KeepSignIn.ToString());
			writer.Flush();
			writer.Close();

        }

		public static Facebook Load()
		{
			var value = new Facebook();
			var path = Application.persistentDataPath + "/" + "FacebookPlatform.dat";
			if (File.Exists(path) == false)
			{
				return value;
			}
			try
			{
				var reader = new StreamReader(path, true);
				if (reader == null) return value;

				var line = reader.ReadLine();
				reader.Close();
				// The line holds bool.ToString output ("True" or "False"). An empty file gives a
				// null line, which bool.Parse rejects, and the catch below then returns the
				// default.
				if (bool.Parse(line)) value.KeepSignIn = true;

				return value;
			}
			catch (System.Exception)
			{
				return value;
			}
		}

        public override void Initialize()
        {
			Now = State.Tokening;
        }

		public override void SignOut()
		{
			Now = State.SignOuted;
			KeepSignIn = false;
			Save();
		}

		public override void OnAuthenticate(bool result)
		{
			KeepSignIn = result;
			Save();

			UI.OptionPanel panel;
			if (UIManager.Instance.TryGetPanel<UI.OptionPanel>(out panel))
			{
				panel.AuthFacebook.isOn = result;
			}
		}

		public override Platform.Type PlatformType()
		{
			return Platform.Type.Facebook;
		}
    }
}
