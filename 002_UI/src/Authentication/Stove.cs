/*
 * Bridges the Stove SDK as the main sign-in platform. Every request is a StoveSDK.invoke call,
 * often with a MiniJSON parameter object such as {"ui_num": n}. Replies arrive later as JSON
 * strings in OnStoveSDKListener, which reads api_id first and then parses the same string into the
 * class for that API. Initialize and Authenticate register this object as the listener before
 * invoking. The state moves to Signing and then to Idle/Unknown or SignIned/SignOuted from the
 * replies. BuyItem stores the product context that the purchase reply later reports.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using StoveMiniJSON;
using UI;
using Enums;
using Galrolio;
using Message.Module.Authentication;

namespace Authentication
{
	[System.Serializable]
	public class Stove : AuthenticationManager.Platform, StoveSDK.IStoveSDKListener
	{
		public Stove()
		{
			KeepSignIn = true;
		}

		bool isLinking = false;
		public override bool Linking()
		{
			return isLinking;
		}

		public override void SetUserId(string value)
		{
			userId = value;
		}

		private string userId = string.Empty;
		public override string GetUserId()
		{
			return userId;
		}

		/// <summary>
		/// Filled from the login reply, or from a registration reply when that reply has a
		/// non-guest type.
		/// </summary>
		public AccountType PlatformAccountType { get; private set; }
		public override bool IsMainPlatform()
		{
			return true;
		}

		#region class
		/// <summary>
		/// JsonUtility reads account_type as an integer, so these values must equal the numbers the
		/// SDK sends.
		/// </summary>
		public enum AccountType
		{
			Guest = 0,
			Stove = 1,
			Facebook = 2,
			GooglePlus = 9
		}

		/// <summary>
		/// Reply shapes for JsonUtility.FromJson. Only public fields whose names match the JSON
		/// keys are filled, and missing keys keep their defaults.
		/// </summary>
		public class StoveInitialize
		{
			public int return_code;
			public string return_message;
			public StoveSDK.StoveAPI api_id;
			public string request_id;
		}

		public class Login
		{
			public int return_code;
			public string return_message;
			public StoveSDK.StoveAPI api_id;
			public string request_id;
			public Info login_info;

			/// <summary>
			/// Nested types need [Serializable] for JsonUtility to fill them. Without it,
			/// login_info would stay null.
			/// </summary>
			[Serializable]
			public class Info
			{
				public long member_no;
				public string member_id;
				public string profile_img_url;
				public AccountType account_type;
				public string game_access_token;
			};
		}

		public class StoveLaunchUI
		{
			public StoveSDK.StoveLaunchUI ui_num;
			public int return_code;
			public string return_message;
			public StoveSDK.StoveAPI api_id;
			public string request_id;
		}

		public class Result
		{
			public int return_code;
			public StoveSDK.StoveAPI api_id;
		}

		public class Purchase
		{
			public string order_id;
			public string request_id;
			public int return_code;
			public string return_message;
			public StoveSDK.StoveAPI api_id;
		}

		public class StoveGetPushInfo
		{
			public bool is_active;
			public int return_code;
			public string return_message;
			public StoveSDK.StoveAPI api_id;
			public string request_id;
		}

		public class StoveSetPushInfo
		{
			public int return_code;
			public string return_message;
			public StoveSDK.StoveAPI api_id;
			public string request_id;
		}

		public class StoveRegister
		{
			public int ui_num;
			public int return_code;
			public string return_message;
			public StoveSDK.StoveAPI api_id;
			public string request_id;
			public Info register_info;

			[Serializable]
			public class Info
			{
				public long member_no;
				public string member_id;
				public string nickname;
				public string profile_img_url;
				public AccountType account_type;
				public string game_access_token;
			};
		}

		public class Unregister
		{
			public int return_code;
			public string return_message;
			public StoveSDK.StoveAPI api_id;
			public string request_id;
		}
		#endregion

		/// <summary>
		/// Starts at 1 so it reads 0 only after a login reply counted as success. Otherwise it
		/// holds the SDK's return code.
		/// </summary>
		public int LoginResult = 1;
		/// <summary>
		/// The purchase context written by BuyItem and read when the StartPurchase reply arrives.
		/// </summary>
		private string currency;
		private string price;
		private string productID;

		/// <summary>
		/// Sends {"character_no": n}. The SDK's SetCharacter reply triggers GetPushInfo in the
		/// listener.
		/// </summary>
		public void SetCharacter(long nickname_no)
		{
			Dictionary<string, object> param = new Dictionary<string, object>();
			param.Add("character_no", nickname_no);
			string jsonStr = Json.Serialize(param);

			StoveSDK.invoke(StoveSDK.StoveAPI.StoveSDKAPISetCharacter, jsonStr);
		}

		public override void Authenticate()
		{
			// A repeat call while already signed in does nothing, so the token and user id are
			// kept.
			if (Now == State.SignIned)
			{
				return;
			}

			Now = State.Signing;
			StoveSDK.addListener(this);
			StoveSDK.invoke(StoveSDK.StoveAPI.StoveSDKAPIGuestMigrationLogin);
		}

		/// <summary>
		/// Nothing is persisted, and Load returns a fresh instance with KeepSignIn true.
		/// </summary>
		public override void Save()
		{
        }

		public static Stove Load()
		{
			var ret = new Stove();

			return ret;
		}

		public virtual void OnStoveSDKListener(string value)
		{
			// Result reads only return_code and api_id, because JsonUtility ignores the other
			// keys. Each case below parses the same string again into its full class.
			var result = JsonUtility.FromJson<Result>(value);
			switch (result.api_id)
			{
				case StoveSDK.StoveAPI.StoveSDKAPIInitialize:
					{
						StoveInitialize initialize = JsonUtility.FromJson<StoveInitialize>(value);
						if (initialize.return_code == 0)
						{
							Now = State.Idle;
						}
						else
						{
							Now = State.Unknown;
						}
					}
					break;
				case StoveSDK.StoveAPI.StoveSDKAPIGuestMigrationLogin:
					{
						Login login = JsonUtility.FromJson<Login>(value);
						// Codes 0 and 39008 both sign in and take the token and account type from
						// login_info. Only 0 sets userId and sends the tracking event, so with
						// 39008 userId keeps its previous value.
						if (login.return_code == 0 || login.return_code == 39008)
						{
							LoginResult = 0;
							if (login.return_code == 0)
							{
								Partytrack.sendEvent(59459);
								userId = login.login_info.member_no.ToString();
							}

							Token = login.login_info.game_access_token;
							PlatformAccountType = login.login_info.account_type;
							Now = State.SignIned;
						}
						else if (login.return_code == 39009)
						{
							LoginResult = login.return_code;
							Now = State.SignOuted;
						}
						else if (login.return_code == 39004)
						{
							LoginResult = login.return_code;
							Now = State.SignOuted;
						}
						else
						{
							Now = State.SignOuted;
							LoginResult = login.return_code;
						}
					}
					break;
				case StoveSDK.StoveAPI.StoveSDKAPIStartPurchase:
					{
						Purchase purchase = JsonUtility.FromJson<Purchase>(value);
						// On success, interstitials are switched off and the order id goes to the
						// server in a PurchaseItem. Payment tracking then uses the fields stored
						// by BuyItem. A price of "4.99" tracks 4.99, while an unparsable price
						// tracks 0.
						if (purchase.return_code == 0)
						{
							if (AdsManager.Instance != null)
							{
								AdsManager.Instance.DisableGoogleMobileAds = true;
							}

							var request = new Message.Module.Shop.PurchaseItem()
							{
								Market = Schema.Enums.Market.Type.Huawei,
								Infos =
								{
									new Message.Module.Shop.PurchaseItem.Info()
									{
										Key = "order_id",
										Value = purchase.order_id
									}
								}
							};
							Galrolio.Network.Write(request);

							double dblPrice = 0;
							double.TryParse(price, out dblPrice);
							Partytrack.sendPayment(productID, 1, currency, dblPrice);
							AuthenticationManager.Instance.InAppFaceBookTracking(productID, price);
						}
						else
						{
							// On a failed purchase, only the wait panel is hidden and nothing is
							// sent.
							UIManager.Instance.Hide<NetworkPreWaitPanel>();
						}
					}
					break;
				case StoveSDK.StoveAPI.StoveSDKAPIGameLaunchUI:
					{
						StoveLaunchUI launchUI = JsonUtility.FromJson<StoveLaunchUI>(value);
						// Quits only for a GameExit reply whose code is -1, so other results for
						// the exit dialog fall through to the checks below.
						if (launchUI.return_code == -1 && launchUI.ui_num == StoveSDK.StoveLaunchUI.GameExit)
						{
							Application.Quit();
						}
						else if (launchUI.ui_num == StoveSDK.StoveLaunchUI.DupLoginLogoutPopup)
						{
							DupeLoginPopUp();
							AuthenticationManager.Instance.ToTitleScene();
						}
						else if (launchUI.ui_num == StoveSDK.StoveLaunchUI.Register)
						{
							StoveRegister register = JsonUtility.FromJson<StoveRegister>(value);
							// Account type 0 is Guest, and it does not overwrite a type already
							// known from login.
							if ((int)register.register_info.account_type != 0)
							{
								PlatformAccountType = register.register_info.account_type;
							}
							
							OptionPanel panel;
							if (UIManager.Instance.TryGetPanel<OptionPanel>(out panel))
							{
								panel.StoveRegisterd();
							}
						}
					}
					break;
				case StoveSDK.StoveAPI.StoveSDKAPIGMUpdateNotify:
					{
						ExitPupUp();
					}
					break;
				case StoveSDK.StoveAPI.StoveSDKAPILogout:
					{
						Now = State.SignOuted;
						AuthenticationManager.Instance.ToTitleScene();
					}
					break;
				case StoveSDK.StoveAPI.StoveSDKAPIGetPushInfo:
					{
						StoveGetPushInfo pushInfo = JsonUtility.FromJson<StoveGetPushInfo>(value);
						// Any nonzero code, including 38001, leaves notifications disabled.
						if (pushInfo.return_code == 0)
						{
							AuthenticationManager.Instance.IsNotificationEnabled = pushInfo.is_active;
						}
						else if (pushInfo.return_code == 38001)
						{
							AuthenticationManager.Instance.IsNotificationEnabled = false;
						}
						else
						{
							AuthenticationManager.Instance.IsNotificationEnabled = false;
						}

					}
					break;
				case StoveSDK.StoveAPI.StoveSDKAPISetPushInfo:
					break; 
				case StoveSDK.StoveAPI.StoveSDKAPIUnregisterPlayer:
					{
						// The Withdraw message reaches the server only after the SDK confirms
						// unregistration with code 0. The order is Withdraw, then WithdrawCommit,
						// then this reply.
						Unregister unregister = JsonUtility.FromJson<Unregister>(value);
						if (unregister.return_code == 0)
						{
							var w = new Message.Module.Authentication.Withdraw();
							Galrolio.Network.Write(w);
						}
					}
					break;
				case StoveSDK.StoveAPI.StoveSDKAPISetCharacter:
					{
						// Each SetCharacter reply, whatever its code, starts a push-setting query.
						GetPushInfo();
					}
					break;
			}
		}

		internal void Setting()
		{
			Dictionary<string, object> param = new Dictionary<string, object>();
			param.Add("ui_num", (int)StoveSDK.StoveLaunchUI.Community);

			string jsonStr = Json.Serialize(param);
			StoveSDK.invoke(StoveSDK.StoveAPI.StoveSDKAPIGameLaunchUI, jsonStr);
		}

		/// <summary>
		/// Nothing is sent unless the player confirms. The first button runs WithdrawCommit.
		/// </summary>
		internal void Withdraw()
		{
			var popup = UIManager.Instance.Create<UIPopup>();
			var style = popup.Init(UIPopup.PopupStyle.CommonOkCancel);
			style.AddButtonEvent(0, WithdrawCommit);
			style.SetText(0, TextCategory.System, 623);
		}

		internal void WithdrawCommit()
		{
			StoveSDK.invoke(StoveSDK.StoveAPI.StoveSDKAPIUnregisterPlayer);
		}

		internal void SetPushInfo(bool isToggle)
		{
			Dictionary<string, object> param = new Dictionary<string, object>();
			param.Add("is_active", isToggle);
			string jsonStr = Json.Serialize(param);
			StoveSDK.invoke(StoveSDK.StoveAPI.StoveSDKAPISetPushInfo, jsonStr);
		}

		/// <summary>
		/// Only asks the SDK. The StoveSDKAPILogout reply sets SignOuted and returns to the title
		/// scene.
		/// </summary>
		internal void Logout()
		{
			StoveSDK.invoke(StoveSDK.StoveAPI.StoveSDKAPILogout);
		}

		void DupeLoginPopUp()
		{
			Dictionary<string, object> param = new Dictionary<string, object>();
			param.Add("ui_num", (int)StoveSDK.StoveLaunchUI.DupLoginLogoutPopup);

			string jsonStr = Json.Serialize(param);
			StoveSDK.invoke(StoveSDK.StoveAPI.StoveSDKAPIGameLaunchUI, jsonStr);
		}

		/// <summary>
		/// The state stays Signing until the initialize reply arrives. Code 0 moves it to Idle, and
		/// any other code moves it to Unknown.
		/// </summary>
		public override void Initialize()
		{
			Now = State.Signing;

			Dictionary<string, object> param = new Dictionary<string, object>();
			param.Add("start_type", "normal");
			string jsonStr = Json.Serialize(param);

			StoveSDK.addListener(this);
			StoveSDK.invoke(StoveSDK.StoveAPI.StoveSDKAPIInitialize, jsonStr);
		}

		/// <summary>
		/// Signs out locally without calling the SDK. Logout is the call that asks the SDK.
		/// </summary>
		public override void SignOut()
		{
			KeepSignIn = false;
			Now = State.SignOuted;
			Save();
		}

		public override void OnAuthenticate(bool result)
		{
			if (result)
			{
				KeepSignIn = true;
			}
			else
			{
				KeepSignIn = false;
			}

            OptionPanel panel;
			if (UIManager.Instance.TryGetPanel<OptionPanel>(out panel))
			{
				panel.AuthMainPlatform.isOn = result;
			}
		}

		public override Schema.Enums.Platform.Type PlatformType()
		{
			return Schema.Enums.Platform.Type.Stove;
		}

		internal void GetPushInfo()
		{
			// The flag is cleared before the query, so it stays false unless a reply with code 0
			// reports is_active.
			AuthenticationManager.Instance.IsNotificationEnabled = false;
			StoveSDK.invoke(StoveSDK.StoveAPI.StoveSDKAPIGetPushInfo);

		}

		internal void LauchManualUI()
		{
		}

		/// <summary>
		/// Example: BuyItem("gem_100", "4.99", "USD") sends {"item_id": "gem_100"} and keeps all
		/// three values for the purchase reply. A second call before that reply overwrites them.
		/// </summary>
		internal void BuyItem(string productID, string price, string currency)
		{
			this.productID = productID;
			this.price = price;
			this.currency = currency;
			Dictionary<string, object> param = new Dictionary<string, object>();
			param.Add("item_id", productID);
			string jsonStr = Json.Serialize(param);
			StoveSDK.invoke(StoveSDK.StoveAPI.StoveSDKAPIStartPurchase, jsonStr);
		}

		/// <summary>
		/// Each launch helper from here down sends {"ui_num": n} to GameLaunchUI. Replies come back
		/// under StoveSDKAPIGameLaunchUI, where only GameExit, DupLoginLogoutPopup and Register are
		/// handled.
		/// </summary>
		internal void EventPopup()
		{
			Dictionary<string, object> param = new Dictionary<string, object>();
			param.Add("ui_num", (int)StoveSDK.StoveLaunchUI.EventWeb);

			string jsonStr = Json.Serialize(param);
			StoveSDK.invoke(StoveSDK.StoveAPI.StoveSDKAPIGameLaunchUI, jsonStr);
		}
		internal void AutoPopup()
		{
			Dictionary<string, object> param = new Dictionary<string, object>();
			param.Add("ui_num", (int)StoveSDK.StoveLaunchUI.AutopatientreadingInquiry);

			string jsonStr = Json.Serialize(param);
			StoveSDK.invoke(StoveSDK.StoveAPI.StoveSDKAPIGameLaunchUI, jsonStr);
		}
		internal void FAQ()
		{
			Dictionary<string, object> param = new Dictionary<string, object>();
			param.Add("ui_num", (int)StoveSDK.StoveLaunchUI.FAQ);

			string jsonStr = Json.Serialize(param);
			StoveSDK.invoke(StoveSDK.StoveAPI.StoveSDKAPIGameLaunchUI, jsonStr);
		}
		internal void ManualPopup()
		{
			Dictionary<string, object> param = new Dictionary<string, object>();
			param.Add("ui_num", (int)StoveSDK.StoveLaunchUI.GuestMigrationQnA);

			string jsonStr = Json.Serialize(param);
			StoveSDK.invoke(StoveSDK.StoveAPI.StoveSDKAPIGameLaunchUI, jsonStr);
		}

		internal void Coupon()
		{
			Dictionary<string, object> param = new Dictionary<string, object>();
			param.Add("ui_num", (int)StoveSDK.StoveLaunchUI.Coupon);

			string jsonStr = Json.Serialize(param);
			StoveSDK.invoke(StoveSDK.StoveAPI.StoveSDKAPIGameLaunchUI, jsonStr);
		}

		internal void Register()
		{
			Dictionary<string, object> param = new Dictionary<string, object>();
			param.Add("ui_num", (int)StoveSDK.StoveLaunchUI.Register);

			string jsonStr = Json.Serialize(param);
			StoveSDK.invoke(StoveSDK.StoveAPI.StoveSDKAPIGameLaunchUI, jsonStr);
		}

		/// <summary>
		/// Also opened by the listener on a GM update notice. A reply of -1 for this dialog quits
		/// the application.
		/// </summary>
		internal void ExitPupUp()
		{
			Dictionary<string, object> param = new Dictionary<string, object>();
			param.Add("ui_num", (int)StoveSDK.StoveLaunchUI.GameExit);

			string jsonStr = Json.Serialize(param);
			StoveSDK.invoke(StoveSDK.StoveAPI.StoveSDKAPIGameLaunchUI, jsonStr);
		}

		internal void InquiryPupUp()
		{
			Dictionary<string, object> param = new Dictionary<string, object>();
			param.Add("ui_num", (int)StoveSDK.StoveLaunchUI.InguiryForm);

			string jsonStr = Json.Serialize(param);
			StoveSDK.invoke(StoveSDK.StoveAPI.StoveSDKAPIGameLaunchUI, jsonStr);
		}
		internal void GameNewsPupUp()
		{
			Dictionary<string, object> param = new Dictionary<string, object>();
			param.Add("ui_num", (int)StoveSDK.StoveLaunchUI.GameNotice);

			string jsonStr = Json.Serialize(param);
			StoveSDK.invoke(StoveSDK.StoveAPI.StoveSDKAPIGameLaunchUI, jsonStr);
		}
	}
}
