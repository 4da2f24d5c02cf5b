/*
 * Drives sign-in across four static platform slots (main, Facebook, device and Stove) by calling
 * each slot's Authenticate and polling its State every 0.3 seconds from coroutines until it
 * reaches SignIned or SignOuted. Initialize starts the startup sequence: it waits for the Facebook
 * SDK, then for the main platform if it keeps its session, then for Stove, then starts the device
 * slot, and only then sets PlatformInitialize. SetAuth later builds the Login message from Stove
 * if it is signed in, and from the device slot otherwise. The slots are dereferenced without null
 * checks, so they have to be assigned before these methods run.
 */
using Authentication;
using Galrolio;
using Client;
using Facebook.Unity;
using Facebook.Unity.Editor;
using IgaworksUnityAOS;
using Instagram;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using Debug = Util.Debug;
using Message.Module.Authentication;
using Schema.Enums;
using UI;
using Message.Module.Synchronize;
using Exception = System.Exception;
using Message.Module.Tool;
using Message.Module.Social;



public class AuthenticationManager : MonoBehaviour
{
	/// <summary>
	/// Base for one sign-in provider whose subclasses override the virtual hooks; the manager reads
	/// progress only through Now, and its polling loops end only when Now reaches SignIned or
	/// SignOuted, or Idle or Unknown while Facebook initializes.
	/// </summary>
	[System.Serializable]
	public abstract class Platform
	{
		public enum State
		{
			Unknown = 0,
			Idle,
			Signing,
			Tokening,
			SignIned,
			SignOuted,
			Close,
		}

		/// <summary>
		/// When true, the startup sequence authenticates the main platform automatically unless it
		/// is already SignIned.
		/// </summary>
		public bool KeepSignIn = true;

		/// <summary>
		/// Returned by GetToken and copied into LinkAccount and Login messages; only subclasses can
		/// assign it.
		/// </summary>
		protected string Token = string.Empty;

		public State Now { get; set; }

		protected Platform()
		{
		}

		public virtual void Initialize()
		{
		}

		public virtual void Authenticate()
		{
		}

		public virtual void SignOut()
		{
		}

		public virtual string GetUserId()
		{
			return string.Empty;
		}

		public virtual void SetUserId(string value)
		{
		}

		public State GetState()
		{
			return Now;
		}

		public virtual void OnAuthenticate(bool result)
		{
		}
		public string GetToken()
		{
			return Token;
		}

		public virtual bool IsMainPlatform()
		{
			return false;
		}

		public virtual void Save()
		{
		}

		public virtual Schema.Enums.Platform.Type PlatformType()
		{
			return 0;
		}

		public virtual bool Linking()
		{
			return false;
		}
	}


	/// <summary>
	/// Receives true when the main platform ended in SignIned and false when it ended in SignOuted.
	/// </summary>
	public delegate void CallbackSignIn(bool ret);

	public static AuthenticationManager Instance { get; private set; }

	public bool PlatformInitialize { get; private set; }

	public static Platform MainPlatform;
	public static Platform FacebookPlatform;
	public static Platform DevicePlatform;
	public static Platform StovePlatform;

	private UnityEngine.UI.Text progress;

	private Scene.AuthenticationScene authenticationScene;

	public static string Error = String.Empty;

	private bool stoveInit;

	/// <summary>
	/// Zero means no user is known yet; OnLogin stores the first nonzero number it sees.
	/// </summary>
	public int UserNo;

	public string NotificationProvider { get; private set; }

	public string NotificationRegistrationId { get; private set; }

	public bool IsNotificationEnabled { get; set; }

	public Schema.Enums.Platform.Type LoginPlatform { get; internal set; }

	void Awake()
	{
		Instance = this;
		PlatformInitialize = false;
	}

	/// <summary>
	/// The scene argument is optional; when it is null, the earlier progress text and scene
	/// references are kept, and the startup coroutine starts either way.
	/// </summary>
	public void Initialize(Scene.AuthenticationScene authenticationScene = null)
	{
		if (authenticationScene != null)
		{
			this.progress = authenticationScene.Progress;
			this.authenticationScene = authenticationScene;
		}

		StartCoroutine(initialize());
	}

	void Start()
	{

		IgaworksUnityPluginAOS.Common.setUserId(SystemInfo.deviceUniqueIdentifier);

		IgaworksUnityPluginAOS.LiveOps.initialize();
	}

	void OnApplicationPause(bool pauseStatus)
	{
		if (pauseStatus)
		{
		}
		else
		{
			IgaworksUnityPluginAOS.LiveOps.resume();
		}
	}

	public string GetUserId()
	{
		// Reads the id from the Stove slot whichever platform the user signed in with.
		return (StovePlatform as Authentication.Stove).GetUserId();
	}

	public void SetNotificationsEnabled(bool enable)
	{
	}

	public void OnResponseFriendList(FriendList msg)
	{
		UI.Communication.CommunicationPanel.OnReceiveServerMessege(msg);

		foreach (var v in msg.Infos)
		{
		}
	}

	public bool RequestFriendList()
	{
		// Returns false without sending a request when not logged in; true only means the follows
		// request was started.
		if (InstagramAPI.Instance.IsLoggedIn == false)
		{
			return false;
		}

		InstagramAPI.Instance.GetUserFollows();

		return true;
	}

	public void InAppFaceBookTracking(string _itemKey, string price)
	{
		try
		{
			UnityEngine.Debug.Log("InAppFaceBookTracking");

			var parameters = new Dictionary<string, object>();
			parameters["PurchasedItem"] = _itemKey;
			parameters["Price"] = price;
			// If the price string cannot be parsed, the catch below still logs a purchase, but
			// with amount 0 and no parameters.
			FB.LogPurchase(float.Parse(price), "KRW", parameters);
		}
		catch(Exception e)
		{
			UnityEngine.Debug.Log("InAppFaceBookTracking Exception : " + e.ToString());
			FB.LogPurchase(0, "KRW");
		}
	}

	void DeepLinkCallback(IResult result)
	{
		UnityEngine.Debug.Log("DeepLinkCallback call ");
		if (result != null && !String.IsNullOrEmpty(result.RawResult))
		{
			try
			{
				// The payload is nested: RawResult is JSON whose "extras" field is itself a JSON
				// string, so it is deserialized twice before the app-link URL can be read; a
				// missing key or a wrong type lands in the catch and is only logged.
				Dictionary<string, object> dicRawResult = MiniJson.Deserialize(result.RawResult) as Dictionary<string, object>;

				String extras = (string)dicRawResult["extras"];

				Dictionary<string, object> dicExtras = MiniJson.Deserialize(extras) as Dictionary<string, object>;

				String url = (string)dicExtras["com.facebook.platform.APPLINK_NATIVE_URL"];

				IgaworksUnityPluginAOS.Common.setReferralUrlForFacebook(url);
			}
			catch (Exception ex)
			{
				UnityEngine.Debug.Log("Error: " + ex.Message);
			}
		}
	}

	IEnumerator initialize()
	{
		Debug.Log("AuthenticationManager - Init");

		// Set in the FB.Init callback whether or not initialization succeeded, so a failed init
		// does not stall the wait loop below.
		bool fbInit = false;
		if(FB.IsInitialized == false)
		{
			FB.Init(() =>
			{
				fbInit = true;
				if (FB.IsInitialized)
				{
					FB.ActivateApp();

					FB.Mobile.FetchDeferredAppLinkData(DeepLinkCallback);
				}
				else
				{
					UnityEngine.Debug.Log("Failed to Initialize the Facebook SDK");
				}
			}, isShown =>
			{
			});
		}
		else
		{
			FB.ActivateApp();
			fbInit = true;
		}


		while (fbInit == false)
		{
			yield return new WaitForSeconds(0.3f);
		}

		

		// 메인 플랫폼이 세션 유지라면 수행  ( Stove는 무조건 세션성 )

		if (MainPlatform.KeepSignIn && MainPlatform.GetState() != Platform.State.SignIned)
		{
			MainPlatform.Authenticate();
			// Waits for the main platform to finish either way; a SignOuted result does not stop
			// the startup sequence.
			while (true)
			{
				if (MainPlatform.GetState() == Platform.State.SignIned)
					break;

				if (MainPlatform.GetState() == Platform.State.SignOuted)
					break;

				yield return new WaitForSeconds(0.3f);
			}
		}

		// Stove is authenticated on every start, whatever KeepSignIn says.
		StovePlatform.Authenticate();

		while (true)
		{
			if (StovePlatform.GetState() == Platform.State.SignIned)
				break;

			// On SignOuted the loop branches on the Stove login result: 39009 retries and keeps
			// polling, 39004 quits, and any other code retries once, waits a second and leaves the
			// loop without waiting for that retry to finish.
			if (StovePlatform.GetState() == Platform.State.SignOuted)
			{
				var stove = (StovePlatform as Stove);

				if (stove.LoginResult == 39009) //종료 꺼짐
				{
					StovePlatform.Authenticate();
				}
				else if(stove.LoginResult == 39004) //종료 꺼지지 않음 & 강제 종료 메세지
				{
					Application.Quit();
				}
				else //첫 로그인 에러
				{		
					StovePlatform.Authenticate();
					yield return new WaitForSeconds(1f);
					break;
				}

			}

			yield return new WaitForSeconds(0.3f);
		}

		// Not polled; SetAuth falls back to the device slot when Stove is not signed in.
		DevicePlatform.Authenticate();

		NotificationProvider = string.Empty;
		NotificationRegistrationId = string.Empty;
		Debug.Log("AuthenticationManager - NotiInit");
		PlatformInitialize = true;
	}

	/// <summary>
	/// Zero is ignored and the first nonzero number is stored; the same number again does nothing,
	/// while a different one resets everything and returns to the authentication scene.
	/// </summary>
	public void OnLogin(int userNo)
	{
		if (userNo == 0)
			return;

		if (UserNo == 0)
		{
			UserNo = userNo;
			return;
		}

		if (UserNo != userNo)
		{
			ToTitleScene();
		}
	}

	/// <summary>
	/// Clears user data, network identity and UI before reloading the scene, so the next run starts
	/// with no user; PlatformInitialize stays false until the startup coroutine completes again.
	/// </summary>
	public void ToTitleScene()
	{
		PlatformInitialize = false;
		AuthenticationManager.Instance.UserNo = 0;
		UserDataManager.Instance.OnLogin = false;
		UserDataManager.Instance.DataClear();
		Galrolio.Authentication.GUID = string.Empty;
		Galrolio.Authentication.Idx = 0;

		UIManager.Instance.ClearOnNextFrame();
		NetworkManager.Instance.Reset();

		UnityEngine.SceneManagement.SceneManager.LoadScene("AuthenticationScene");
	}

	/// <summary>
	/// Sends the deletion request, then saves an empty device user id.
	/// </summary>
	internal void DeleteAccount()
	{
		var msg = new DeleteAccount();
		Galrolio.Network.Write(msg, true);

		DevicePlatform.SetUserId(string.Empty);
		DevicePlatform.Save();
	}

	/// <summary>
	/// Unlike the startup sequence, this always calls Authenticate, then reports the final state to
	/// the callback, which may be null.
	/// </summary>
	IEnumerator signInMainPlatform(CallbackSignIn callback)
	{
		MainPlatform.Authenticate();

		while (true)
		{
			if (MainPlatform.GetState() == Platform.State.SignOuted
				|| MainPlatform.GetState() == Platform.State.SignIned)
				break;

			yield return new WaitForSeconds(0.3f);
		}

		if (MainPlatform.GetState() == Platform.State.SignIned)
		{
			if (callback != null)
				callback(true);
		}
		else
		{
			if (callback != null)
				callback(false);
		}

		yield break;
	}


	/// <summary>
	/// Initialization has to reach Idle before Authenticate is called, and an Unknown state ends
	/// the coroutine silently. After sign-in, the Facebook id and token are sent to the server as a
	/// LinkAccount message; on SignOuted nothing is sent.
	/// </summary>
	IEnumerator signInFacebookPlatform()
	{
		FacebookPlatform.Initialize();

		while (true)
		{
			if ((FacebookPlatform.GetState() == Platform.State.Idle))
				break;

			if ((FacebookPlatform.GetState() == Platform.State.Unknown))
				yield break;

			yield return new WaitForSeconds(0.3f);
		}

		FacebookPlatform.Authenticate();

		while (true)
		{
			if (FacebookPlatform.GetState() == Platform.State.SignIned)
				break;

			if (FacebookPlatform.GetState() == Platform.State.SignOuted)
				yield break;

			yield return new WaitForSeconds(0.3f);
		}

		if (FacebookPlatform.GetState() == Platform.State.SignIned)
		{
			LinkAccount link = new LinkAccount();
			link.Platform = FacebookPlatform.PlatformType();
			link.Id = FacebookPlatform.GetUserId();
			link.Token = FacebookPlatform.GetToken();
			Galrolio.Network.Write(link, true);
		}
	}

	public void SaveFacebookPlatform()
	{
		FacebookPlatform.Save();
	}

	public void SaveMainPlatform()
	{
		MainPlatform.Save();
	}

	/// <summary>
	/// Builds the login from the stored GUID and index. The Stove identity is used when Stove is
	/// SignIned; otherwise the device slot is authenticated and its id and token are read right
	/// after Authenticate returns, without polling its state.
	/// </summary>
	internal void SetAuth()
	{
		var login = new Login();
		login.GUID = Galrolio.Authentication.GUID;
		login.UserNo = Galrolio.Authentication.Idx;
		
		if (StovePlatform.GetState() == Platform.State.SignIned)
		{
			login.Id = StovePlatform.GetUserId();
			login.Platform = StovePlatform.PlatformType();
			login.Token = StovePlatform.GetToken();
			Debug.Log("TTP StovePlatform Id = " + login.Id);
			login.Result = Login.ErrorCode.Ok;
			Galrolio.Network.SetAuth(login);
			return;
		}

		DevicePlatform.Authenticate();
		login.Id = DevicePlatform.GetUserId();
		login.Token = DevicePlatform.GetToken();
		login.Platform = DevicePlatform.PlatformType();
		Debug.Log("TTP Device Id = " + login.Id);
		login.Result = Login.ErrorCode.Ok;
		Galrolio.Network.SetAuth(login);
	}

	/// <summary>
	/// Returns at once while a sign-in is in progress or done, so repeated calls start no parallel
	/// coroutines; in that case the callback is never called.
	/// </summary>
	public void SignInMainPlatform(CallbackSignIn callback)
	{
		var platformState = MainPlatform.GetState();

		if (platformState == Platform.State.Signing 
			|| platformState == Platform.State.Tokening 
			|| platformState == Platform.State.SignIned)
			return;

		StartCoroutine(signInMainPlatform(callback));
	}

	/// <summary>
	/// Same guard as for the main platform, but with no callback to report the result.
	/// </summary>
	public void SignInFacebookPlatform()
	{
		var platformState = FacebookPlatform.GetState();

		if (platformState == Platform.State.Signing 
			|| platformState == Platform.State.Tokening 
			|| platformState == Platform.State.SignIned)
			return;

		StartCoroutine(signInFacebookPlatform());
	}

	public void SignOutMainPlatform()
	{
		MainPlatform.SignOut();
	}

	public void SignOutFacebook()
	{
		FacebookPlatform.SignOut();
	}

	void NextPlatform()
	{
	}
}
