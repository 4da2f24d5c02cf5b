/*
 * Settings panel that mirrors the saved client options, account links and language choice into its
 * toggles and text, and writes each user change back to the saved options or to the platform
 * services. Awake runs Refresh to load the controls, and each toggle handler then saves or acts on
 * one change. The static isRefresh flag is shared by the instance handlers and the static
 * Instagram callbacks. While it is true, the handlers ignore toggle changes that the panel makes
 * itself, and it also stays true while an Instagram or Stove sign-in is still pending.
 */
using UnityEngine;
using UnityEngine.UI;
using UI;
using UI.Popup;
using Authentication;
using Instagram;

namespace UI
{
    [UIManager.UIAtt("OptionPanel")]
    public class OptionPanel : UI
    {

        // 사용자 정보
        [SerializeField] GameObject stoveOff;
        [SerializeField] GameObject buttonCoupon;

        [SerializeField] Text mainPlatformText;
        [SerializeField] Image mainPlatfromIcon;
        [SerializeField] Text stovePlatformText;
        [SerializeField] Image stovePlatfromIcon;
        [SerializeField] Text userID;
        // 각종 정보
        [SerializeField] Toggle EffectSoundToggle;
        [SerializeField] Toggle BackgroundSoundToggle;
        [SerializeField] Toggle InfoPublicToggle;
        [SerializeField] Toggle PushAlramToggle;
        [SerializeField] Toggle GoogleToggle;
        [SerializeField] Toggle CannonModeToggle;
        [SerializeField] public Toggle AuthStovePlatform;
        [SerializeField] public Toggle AuthMainPlatform;
        [SerializeField] public Toggle AuthFacebook;
        [SerializeField] GameObject langugeListParent;
        [SerializeField] Text langugeButton;
        [SerializeField] OptionPanelLanguageButton[] langugeList;
        // 쿠폰
        [SerializeField] GameObject CouponMenu;
        [SerializeField] Text CouponText;
        // 버전정보
        [SerializeField] Text versionText;
        [SerializeField] public Toggle frameToggle;
        /// <summary>
        /// Seconds counted since the FPS label was last updated; Update resets it to zero once it
        /// reaches one second.
        /// </summary>
        float fpsInterval = 0;
        /// <summary>
        /// Frames counted within the current interval of about one second; Update shows this count
        /// in the FPS label.
        /// </summary>
        int fps = 0;
        [SerializeField] Text FPS;

        /// <summary>
        /// Setting Toggle.isOn from code raises its onValueChanged, so this flag is raised around
        /// such writes and the handlers below return at once while it is true.
        /// </summary>
        public static bool isRefresh = false;

        public override bool IsStackable()
        {
            return true;
        }

        public override void OnClickEscape()
        {
            this.OnClickClose();
        }

        void Awake()
        {
            string version = string.Empty;

            // The Google toggle's whole row is hidden once the main platform reports SignIned, and
            // shown in any other state.
            if (AuthenticationManager.MainPlatform.GetState() == AuthenticationManager.Platform.State.SignIned)
            {
                this.GoogleToggle.transform.parent.gameObject.SetActive(false);
            }
            else
            {
                this.GoogleToggle.transform.parent.gameObject.SetActive(true);
            }

            this.frameToggle.transform.parent.gameObject.SetActive(true);

            this.Refresh();
            this.versionText.text = version + "V." + Application.version;
        }

        /// <summary>
        /// All isOn writes run with isRefresh raised, so loading saved values does not save them
        /// again or start any sign-in. The language list needs at least five entries, because
        /// indices 0 to 4 are filled here.
        /// </summary>
        public void Refresh()
        {
            this.mainPlatformText.text = "Google+";
            this.userID.text = AuthenticationManager.Instance.GetUserId();

            isRefresh = true;

            EffectSoundToggle.isOn = ClientOption.Instance.EffectSound;
            BackgroundSoundToggle.isOn = ClientOption.Instance.BackgroundSound;
            InfoPublicToggle.isOn = ClientOption.Instance.InfoPublic;
            this.frameToggle.isOn = ClientOption.Instance.Low;
            // The toggle is on only for CannonMode.Normal. Every other mode shows as off, which
            // matches the Point value written by OnTogglCannonMode.
            this.CannonModeToggle.isOn = ClientOption.Instance.cannonMode == Enums.Ingame.CannonMode.Normal;

            PushAlramToggle.isOn = AuthenticationManager.Instance.IsNotificationEnabled;
            AuthMainPlatform.isOn = AuthenticationManager.MainPlatform.GetState() == AuthenticationManager.Platform.State.SignIned;

            // Any Stove account type other than Guest counts as linked.
            AuthStovePlatform.isOn = !(AuthenticationManager.StovePlatform as Stove).PlatformAccountType.Equals(Stove.AccountType.Guest);

            AuthFacebook.isOn = InstagramAPI.Instance.IsLoggedIn;

            Metadata.Text langText = TableDataManager.GetMetadata<Metadata.Text>(new Metadata.Text.Key(Enums.TextCategory.Setting, 1));
            this.langugeButton.text = langText.GetText();

            this.langugeList[0].Init(SystemLanguage.Korean);
            this.langugeList[1].Init(SystemLanguage.English);
            this.langugeList[2].Init(SystemLanguage.Chinese);
            this.langugeList[3].Init(SystemLanguage.ChineseTraditional);
            this.langugeList[4].Init(SystemLanguage.Japanese);

            isRefresh = false;
        }

        internal void GoogleLogined(string responseText)
        {
            this.userID.text = responseText;
        }

        /// <summary>
        /// Turning the toggle on selects Normal and shows a one-button notice popup. Turning it off
        /// selects Point. The choice is saved in both cases.
        /// </summary>
        public void OnTogglCannonMode(bool isToggle)
        {
            if (isRefresh) return;

            if (isToggle)
            {
                UIPopup newPopup = UIManager.Instance.Create<UIPopup>();
                Popup.DefualtPopupStyle popupObject = newPopup.Init(UIPopup.PopupStyle.CommonOk);
                popupObject.SetText(0, Enums.TextCategory.System, 790);
                ClientOption.Instance.cannonMode = Enums.Ingame.CannonMode.Normal;
            }
            else
            {
                ClientOption.Instance.cannonMode = Enums.Ingame.CannonMode.Point;
            }
            ClientOption.Instance.Save();
        }

        public void OnTogglEffectSound(bool isToggle)
        {
            if (isRefresh) return;

            ClientOption.Instance.EffectSound = isToggle;
            ClientOption.Instance.Save();
        }

        public void OnTogglBackgroundSound(bool isToggle)
        {
            if (isRefresh) return;

            // Background music is resumed or stopped at once, before the option itself is saved.
            if (isToggle)
                BGMMananger.Instance.Resume();
            else
                BGMMananger.Instance.Stop();

            ClientOption.Instance.BackgroundSound = isToggle;
            ClientOption.Instance.Save();
        }

        public void OnTogglInfoPublic(bool isToggle)
        {
            if (isRefresh) return;

            ClientOption.Instance.InfoPublic = isToggle;
            ClientOption.Instance.Save();
        }

        public void OnTogglPushAlram(bool isToggle)
        {
            if (isRefresh) return;
            // This check turns the handler into a no-op when Update re-syncs the toggle each
            // frame, because the new value then already matches the notification setting.
            if (isToggle == AuthenticationManager.Instance.IsNotificationEnabled) return;
            AuthenticationManager.Instance.IsNotificationEnabled = isToggle;
            (AuthenticationManager.StovePlatform as Stove).SetPushInfo(isToggle);

            ClientOption.Instance.Save();
        }

        /// <summary>
        /// A true value caps the frame rate at 35 and marks the Low option, and a false value sets
        /// 60. There is no isRefresh check here, and the option is saved on every call.
        /// </summary>
        public void SetFrame(bool frameOn)
        {
            if(frameOn)
            {
                ClientOption.Instance.Low = true;
                Application.targetFrameRate = 35;
            }
            else
            {
                ClientOption.Instance.Low = false;
                Application.targetFrameRate = 60;
            }
            ClientOption.Instance.Save();
        }

        /// <summary>
        /// The toggle value is ignored. A Guest account starts Register and leaves isRefresh true,
        /// and StoveRegisterd is the method here that clears it. A linked account forces the toggle
        /// back on and opens the Stove settings instead.
        /// </summary>
        public void OnToggleStovePlatformSignIn(bool isToggle)
        {
            if (isRefresh) return;



                if ((AuthenticationManager.StovePlatform as Stove).PlatformAccountType.Equals(
                    Stove.AccountType.Guest))
                {
                    isRefresh = true;
                    (AuthenticationManager.StovePlatform as Stove).Register();
                }
                else
                {
                    isRefresh = true;
                    // isRefresh wraps this write, so forcing the toggle back on does not re-enter
                    // this handler.
                    AuthStovePlatform.isOn = true;
                    isRefresh = false;
                    (AuthenticationManager.StovePlatform as Stove).Setting();
                }

          
        }

        public void OnTogleMainPlatformSignIn(bool isToggle)
        {
            if (isRefresh) return;
            // Clicks made while a sign-in is still in progress are dropped.
            if (AuthenticationManager.MainPlatform.GetState() == AuthenticationManager.Platform.State.Signing) return;
            // Only turning the toggle on while not signed in starts authentication. Every other
            // case signs out, including turning it on while the state is already SignIned.
            if (isToggle && AuthenticationManager.MainPlatform.GetState() != AuthenticationManager.Platform.State.SignIned)
            {

                AuthenticationManager.MainPlatform.Authenticate();
                return;
            }
            AuthenticationManager.MainPlatform.SignOut();
        }

        public static void OnInstagramUser(Instagram.InstagramAPI api, Instagram.User user)
        {

        }

        public static void OnInstagramUserSelf(Instagram.InstagramAPI api, Instagram.User user)
        {
            // The account is linked by the Instagram user id alone, and the token field is left
            // empty.
            Galrolio.Network.Write<Message.Module.Synchronize.LinkAccount>(new Message.Module.Synchronize.LinkAccount()
            {

                Id = user.Id,
                Platform = Schema.Enums.Platform.Type.Instagram,
                Token = string.Empty
            });
            
        }

        public static void OnLoginInstagram(Instagram.InstagramAPI api)
        {
            // Clears the flag raised in OnTogleInstagramPlatformSignIn, then asks for the
            // signed-in user, which is expected to reach OnInstagramUserSelf.
            isRefresh = false;
            api.GetUser();
        }

        internal static void OnInstagramLoginCanceled(InstagramAPI sender)
        {
            isRefresh = false;
        }

        public static void OnInstagramFollow(Instagram.InstagramAPI api, Instagram.User[] users)
        {
            // Null or empty follower results send nothing to the server.
            if (users == null)
                return;

            if (users.Length == 0)
                return;

            Message.Module.Social.FriendList list = new Message.Module.Social.FriendList();
            foreach (var item in users)
            {
                list.Accounts.Add(item.Id);
            }
            list.Platform = Schema.Enums.Platform.Type.Instagram;

            Galrolio.Network.Write<Message.Module.Social.FriendList>(list);
        }

        /// <summary>
        /// Resyncs the Stove toggle under isRefresh after registration and then clears the flag,
        /// which also ends the hold set in OnToggleStovePlatformSignIn.
        /// </summary>
        internal void StoveRegisterd()
        {
            isRefresh = true;
            AuthStovePlatform.isOn = !(AuthenticationManager.StovePlatform as Stove).PlatformAccountType.Equals(
                    Stove.AccountType.Guest);
            isRefresh = false;
        }

        public void OnTogleInstagramPlatformSignIn(bool isToggle)
        {
            if (isRefresh) return;
            if (isToggle)
            {
                // Held true until OnLoginInstagram or OnInstagramLoginCanceled resets it.
                isRefresh = true;
                string[] scopes = { "follower_list" };
                InstagramAPI.Instance.Auth("https://auth.example/",scopes);
                return;
            }
            // Signing out of Instagram only clears the stored access token.
            InstagramAPI.Instance.AccessToken = string.Empty;
        }

        public void OnTogleFacebookPlatformSignIn(bool isToggle)
        {
            if (isRefresh) return;
            if (isToggle)
            {
                AuthenticationManager.Instance.SignInFacebookPlatform();
                return;
            }
            AuthenticationManager.Instance.SignOutFacebook();
        }

        public void OnCopyUsernumberClick()
        {
            GUIUtility.systemCopyBuffer = AuthenticationManager.Instance.GetUserId();
        }

        public void OnCouponClick()
        {
            this.CouponMenu.SetActive(true);
        }

        public void OnCouponConfirmClick()
        {
            // The typed text is sent as the coupon code, and the menu closes without waiting for
            // any reply.
            Galrolio.Network.Write<Message.Module.Synchronize.RewardCoupon>(new Message.Module.Synchronize.RewardCoupon()
            {
                Code = CouponText.text
            }
            );

            CouponMenu.SetActive(false);
        }

        public void OnCouponCloseClick()
        {
            this.CouponMenu.SetActive(false);
        }

        public void OnLangugeClick()
        {
            this.langugeListParent.gameObject.SetActive(true);
        }

        public void OnLangugeCloseClick()
        {
            this.langugeListParent.gameObject.SetActive(false);
        }

        public void SetLanguage(SystemLanguage language)
        {
            // The language is stored before the label text is fetched, so the lookup happens after
            // the new Language value is set.
            ClientOption.Instance.Language = language;
            Metadata.Text langText = TableDataManager.GetMetadata<Metadata.Text>(new Metadata.Text.Key(Enums.TextCategory.Setting, 1));
            this.langugeButton.text = langText.GetText();
            this.langugeListParent.gameObject.SetActive(false);
            ClientOption.Instance.Save();

            // Both InPortPanel and this panel are hidden and shown again so they are redisplayed
            // after the language change.
            UIManager.Instance.Hide<InPortPanel>();
            UIManager.Instance.Hide<OptionPanel>();
            UIManager.Instance.Show<InPortPanel>();
            UIManager.Instance.Show<OptionPanel>();
        }

        public void OnLogoutClick()
        {
            // Button 0 of the OK/Cancel popup is bound to logOut, so the Stove logout runs only
            // when that button is pressed.
            Popup.DefualtPopupStyle popupObject = UIManager.Instance.Create<UIPopup>().Init(UIPopup.PopupStyle.CommonOkCancel);
            popupObject.AddButtonEvent(0, logOut);
            popupObject.SetText(0, Enums.TextCategory.System, 624);
        }

        void logOut()
        {
            (AuthenticationManager.StovePlatform as Stove).Logout();
        }

        public void OnQuitClick()
        {


            (AuthenticationManager.StovePlatform as Stove).ExitPupUp();
        }

        void Quit()
        {
            Application.Quit();
        }

        public void OnCreditClick()
        {
        }

        public void OnClickClose()
        {
            // Close is passed to the animation helper as the callback that hides this panel.
            SyncAnimation.OnCloseAnim(this.gameObject, this.Close);
        }

        public void OnClickAccountCancellation()
        {
            (AuthenticationManager.StovePlatform as Stove).Withdraw();
        }

        public void OnClickQnA()
        {
            (AuthenticationManager.StovePlatform as Stove).InquiryPupUp();
        }

        public void CallBackQnA()
        {
            Application.OpenURL("http://cafe.example/community");
        }

        void Close()
        {
            UIManager.Instance.Hide<OptionPanel>();
        }

        /// <summary>
        /// Every frame either adds one to fps or, once a second has built up, shows the count and
        /// resets it. The frame that crosses the second is not counted, so at a steady 0.02 s per
        /// frame the label shows about 49. PushAlramToggle is also resynced each frame without
        /// isRefresh, and OnTogglPushAlram's equality check absorbs that write.
        /// </summary>
        void Update()
        {
            fpsInterval += Time.deltaTime;
            if (fpsInterval >= 1f)
            {
                FPS.text = fps.ToString() + " - GraphicsDevice " + SystemInfo.graphicsDeviceVersion;
                fps = 0;
                fpsInterval = 0f;
            }
            else
                ++fps;

            PushAlramToggle.isOn = AuthenticationManager.Instance.IsNotificationEnabled;
            
        }
    }
}
