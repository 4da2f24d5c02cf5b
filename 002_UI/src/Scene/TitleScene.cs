/*
 * Runs the splash scene. Awake points PatchScene at PortScene unless a map-tool run is set and
 * applies engine settings. The Start coroutine loads the sign-in platforms, wires the Instagram
 * callbacks to OptionPanel and adds a log hook that sends exceptions to the server. It then
 * initialises the platforms one after another. Update times the two logos and only changes scene
 * once Start has set init.
 */
using Authentication;
using Galrolio;
using UnityEngine;
using UnityEngine.SceneManagement;
using Message.Module.Synchronize;
using Spine;
namespace Scene
{
	/// <summary>
	/// Splash scene: it shows StoveLogo, then CyvadexLogo, while the sign-in platforms initialise,
	/// then loads AuthenticationScene.
	/// </summary>
	public class TitleScene : Base
	{
		const string kAssetBundlesPath = "/AssetBundles/";

		/// <summary>
		/// Seconds since the current logo state began, plus 3 per tap.
		/// </summary>
		float time = 0.0f;

		[SerializeField]
		GameObject StoveLogo;
		[SerializeField]
		GameObject CyvadexLogo;

		/// <summary>
		/// init is set at the end of Start; changeScene makes the scene load happen once.
		/// </summary>
		bool init;
		bool changeScene;

		/// <summary>
		/// 0 while the first logo shows, 1 after the switch to the second.
		/// </summary>
		int curState;

		void Awake()
		{
			// Tells PatchScene to open PortScene next, with popup set.
			// A map-tool run (GoMaptoolScene) has set the map tool already.
			if (!PatchScene.IsMapToolEditor)
			{
				PatchScene.NextSceneOption = new PortScene.Option() { popup = true };
				PatchScene.NextSceneType = typeof(PortScene);
			}

			if (Application.platform == RuntimePlatform.IPhonePlayer)
			{
				Util.Debug.Log("Platform - iphone");
				// On iOS this makes Mono's serializer use reflection rather than generated code,
				// which an ahead-of-time build cannot run.
				System.Environment.SetEnvironmentVariable("MONO_REFLECTION_SERIALIZER", "yes");
			}

			Constants.Math.Initialize();

			Application.targetFrameRate = 35;

			IgaworksUnityAOS.IgaworksUnityPluginAOS.InitPlugin();
		}
		System.Collections.IEnumerator Start()
		{
			// 209715200 bytes is 200 MiB of cache space.
			Caching.maximumAvailableDiskSpace = 209715200L;



			AuthenticationManager.StovePlatform = Authentication.Stove.Load();
			Partytrack.start(0, "YOUR_PARTYTRACK_APP_KEY");
			AuthenticationManager.MainPlatform = Authentication.Google.Load();
			AuthenticationManager.DevicePlatform = Authentication.Device.Load();
			AuthenticationManager.FacebookPlatform = Authentication.Facebook.Load();

			Instagram.InstagramAPI.Instance.OnLogin += UI.OptionPanel.OnLoginInstagram;
			Instagram.InstagramAPI.Instance.OnLoginCanceled += UI.OptionPanel.OnInstagramLoginCanceled;
			Instagram.InstagramAPI.Instance.OnUserFollowsRetrieved += UI.OptionPanel.OnInstagramFollow;
			Instagram.InstagramAPI.Instance.OnUserSelf += UI.OptionPanel.OnInstagramUserSelf;
			Instagram.InstagramAPI.Instance.OnUserRetrieved += UI.OptionPanel.OnInstagramUser;

			Application.stackTraceLogType = StackTraceLogType.ScriptOnly;
			// The threaded hook can run off the main thread. Log, Warning, Assert and Error return
			// early, so only Exception entries are sent, and only while the TCP connection is
			// established.
			Application.logMessageReceivedThreaded += (string text, string stackTrace, LogType logType) =>
			{
				if (logType == LogType.Log)
				{
					return;
				}
				if (logType == LogType.Warning)
				{
					return;
				}
				if (logType == LogType.Assert)
				{
					return;
				}
				if (logType == LogType.Error)
				{
					return;
				}

				if (Galrolio.Network.State == Galrolio.Network.Tcp.State.Establish)
				{
					ErrorLog log = new ErrorLog();
					log.Type = (int)logType;

					string platform = string.Empty;
					platform = "Stove AOS";

					// The text joins a platform label, the app version and the message.
					log.Text = string.Format("{0} {1} - {2}", platform, Application.version, text);
					log.Stack = stackTrace;
					Galrolio.Network.Write<ErrorLog>(log, false);
				}
			};

			AuthenticationManager.MainPlatform.Initialize();

			// Polls every 0.3 s until the platform reports Idle or Close; the next platform waits
			// for that.
			while (AuthenticationManager.MainPlatform.GetState() != AuthenticationManager.Platform.State.Idle
				&& AuthenticationManager.MainPlatform.GetState() != AuthenticationManager.Platform.State.Close)
				yield return new WaitForSeconds(0.3f);

			AuthenticationManager.StovePlatform.Initialize();
			while (AuthenticationManager.StovePlatform.GetState() != AuthenticationManager.Platform.State.Idle
  && AuthenticationManager.StovePlatform.GetState() != AuthenticationManager.Platform.State.Close)
				yield return new WaitForSeconds(0.3f);

			// Not waited for; init is set right after.
			AuthenticationManager.DevicePlatform.Initialize();


			init = true;
		}

		protected void Update()
		{
			// With no taps the first logo switches after just over 5 s. A tap at 1 s makes the
			// timer 4 s, so it switches about a second later. If Start is still running, time
			// keeps growing and the scene loads on the first frame that init is true.
			time += Time.deltaTime;
		
			if (Input.GetMouseButtonDown(0))
			{
				time += 3.0f;
			}
		
			if (time > 5)
			{
				if (curState == 0)
				{
					curState++;
					time = 0;
					StoveLogo.SetActive(false);
					CyvadexLogo.SetActive(true);
				}
				else if (!changeScene && init)
				{
					UnityEngine.SceneManagement.SceneManager.LoadScene("AuthenticationScene");
					changeScene = true;
					time = 0;
				}
			}
		}
	}
}
