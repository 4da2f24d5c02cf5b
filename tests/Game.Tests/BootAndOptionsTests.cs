namespace Game.Tests
{
    // The boot and its version check, the harbour's Escape, rewards and options, and the map-tool
    // entry, as the Player reaches them.
    [Collection("StandIn")]
    public class BootAndOptionsTests
    {
        // The stand-in booted as the player boots it: the persistent Root with its root managers.
        static void BootWithRoot(string name)
        {
            StandIn.Boot(name);
            Runtime.QuitRequested = false;
            UnityEngine.Object.DontDestroyOnLoad(Runtime.CreateObject("Root", Runtime.FindType("Root")));
            Runtime.Frame();
        }

        // Frames, at the pace of the clock, until done (a scene change takes some seconds of play).
        static void Play(Func<bool> done)
        {
            for (int i = 0; i < 3000 && !done(); i++)
            {
                Runtime.Frame();
                if (i % 10 == 0)
                    System.Threading.Thread.Sleep(5);
            }
            Assert.True(done(), "stopped in " + Runtime.ActiveScene);
        }

        static void Press(KeyCode key)
        {
            Input.StandInKey(key);
            StandIn.Frames(2);
        }

        // Escape on the terms panel, before any scene change, opens the platform's exit screen,
        // which quits when confirmed.
        [Fact]
        public void EscapeOnTheTermsPanelQuits()
        {
            BootWithRoot("BootAndOptionsTests");
            // as the title scene starts it
            AuthenticationManager.StovePlatform = Authentication.Stove.Load();
            AuthenticationManager.StovePlatform.Initialize();
            UIManager.Instance.Show<UI.AccessTermsPanel>();
            try
            {
                Press(KeyCode.Escape);
                Assert.True(Runtime.QuitRequested);
            }
            finally
            {
                Runtime.QuitRequested = false;
            }
        }

        // Escape in the harbour with no panel over it asks to quit; Close keeps playing, Quit
        // quits. With the options open, Escape closes them instead.
        [Fact]
        public void EscapeInTheHarbourShowsTheQuitPopup()
        {
            MapAndBattleTests.WithHarbour(() =>
            {
                // the login's daily reward pops up first
                MapAndBattleTests.Until(() => UIManager.Instance.TryGetPanel(out UI.TodayReward _));
                MapAndBattleTests.Click("TodayReward(Clone)/Ok");
                MapAndBattleTests.Click("Option");
                Press(KeyCode.Escape);
                Assert.False(UIManager.Instance.TryGetPanel(out UI.OptionPanel _));
                Assert.False(UIManager.Instance.TryGetPanel(out UI.QuitPopup _));

                Press(KeyCode.Escape);
                MapAndBattleTests.Click("QuitPopup(Clone)/Close");
                StandIn.Frames(60);
                Assert.False(UIManager.Instance.TryGetPanel(out UI.QuitPopup _));
                Assert.False(Runtime.QuitRequested);

                Press(KeyCode.Escape);
                MapAndBattleTests.Click("QuitPopup(Clone)/Quit");
                Assert.True(Runtime.QuitRequested);
                Runtime.QuitRequested = false;
            });
        }

        // A client logged in to a server stand-in on that port with that account, as the patch
        // scene logs in; the root managers it tells are there.
        static UserDataManager LogIn(int port, string account)
        {
            if (GlobalSave.Instance == null)
                new GameObject("GlobalSave").AddComponent<GlobalSave>();
            if (UserDataManager.Instance == null)
                UserDataManager.Instance = new GameObject("UserDataManager").AddComponent<UserDataManager>();
            var user = UserDataManager.Instance;
            user.Missions = null;
            NetworkManager.Instance.Reset();
            Galrolio.Network.SetAuth(new Message.Module.Authentication.Login { Id = account });
            Galrolio.Network.Connect("127.0.0.1", port);
            Until(() => user.Missions != null);
            return user;
        }

        // The login tells the daily reward's day, moved on once a day with that day's card; the
        // time leap takes the rest of the week once, for its gems, and a second one is refused.
        [Fact]
        public void TheDailyRewardMovesOnOnceADayAndItsTimeLeapOnce()
        {
            StandIn.Boot("BootAndOptionsTests");
            int port = StandIn.FreePort();
            var server = new GameServer.Server(port);
            server.Start();
            try
            {
                var user = LogIn(port, "daily-test");
                Assert.Equal(1, GlobalSave.Instance.DailyDay);
                Assert.True(GlobalSave.Instance.isDailyRewardOn);
                int cards = user.CharacterDatas.Count + user.ItemDatas.Count;

                Galrolio.Network.Write(new Message.Module.Tool.SetCash { Cash = 15 }, true);
                Until(() => user.CashMoney == 15);
                var daily = UIManager.Instance.Show<UI.TodayReward>();
                daily.InitDaily(GlobalSave.Instance.DailyId, GlobalSave.Instance.DailyDay);
                daily.CallbackAllGetBtn();
                Until(() => !Field<GameObject>(daily, "AllGetBtn").activeSelf);
                Assert.All(daily.GetComponentsInChildren<UI.RewardSlot>(), day => Assert.True(Field<GameObject>(day, "getAlready").activeSelf));
                Assert.Equal(7, GlobalSave.Instance.DailyDay);
                Assert.Equal(cards + 6, user.CharacterDatas.Count + user.ItemDatas.Count);
                Assert.Equal(5, (int)user.CashMoney);

                daily.CallbackAllGetBtn();
                Until(() => StandIn.Popups() > 0);
                Assert.Contains("This week's rewards are already taken", Texts(PopupOnTop()));
                Assert.Equal(5, (int)user.CashMoney);

                // the same day's next login: the day stays, no reward shows
                GlobalSave.Instance.DailyDay = 0;
                LogIn(port, "daily-test");
                Assert.Equal(7, GlobalSave.Instance.DailyDay);
                Assert.False(GlobalSave.Instance.isDailyRewardOn);
            }
            finally
            {
                Galrolio.Network.Clear();
                server.Stop();
            }
        }

        // The options' logout goes back to the start, which signs the same account in again.
        [Fact]
        public void LogoutSignsTheSameAccountInAgain()
        {
            MapAndBattleTests.WithHarbour(() =>
            {
                int account = AuthenticationManager.Instance.UserNo;
                var harbour = Scene.PortScene.Instance;
                MapAndBattleTests.Click("Option");
                MapAndBattleTests.Click("OptionPanel(Clone)/Logout");
                MapAndBattleTests.Click("commonOkCancel/Ok");
                Assert.Equal(0, AuthenticationManager.Instance.UserNo);
                Play(() => Scene.PortScene.Instance != harbour && UIManager.Instance.TryGetPanel(out UI.InPortPanel _));
                Assert.NotEqual(0, account);
                Assert.Equal(account, AuthenticationManager.Instance.UserNo);
            });
        }

        // A withdrawal asked in the options holds the next login on its notice; its Ok cancels it
        // and the login goes on to the harbour.
        [Fact]
        public void AWithdrawalIsCancelledAtTheNextLogin()
        {
            MapAndBattleTests.WithHarbour(() =>
            {
                var harbour = Scene.PortScene.Instance;
                MapAndBattleTests.Click("Option");
                MapAndBattleTests.Click("AccountCancellation");
                MapAndBattleTests.Click("commonOkCancel/Ok");
                MapAndBattleTests.Wait(2);
                MapAndBattleTests.Click("OptionPanel(Clone)/Logout");
                MapAndBattleTests.Click("commonOkCancel/Ok");
                Play(() => MapAndBattleTests.Find("commonOk/textUIs0")?.GetComponent<UnityEngine.UI.Text>().text == "Withdrawal pending");
                Assert.Equal("PatchScene", Runtime.ActiveScene);

                MapAndBattleTests.Click("commonOk/Ok");
                Play(() => Scene.PortScene.Instance != harbour && UIManager.Instance.TryGetPanel(out UI.InPortPanel _));
            });
        }

        // A server that takes another version than the client's holds the boot on the update
        // notice: no terms, no login.
        [Fact]
        public void AnotherVersionOnTheServerStopsTheBootAtTheUpdateNotice()
        {
            Environment.SetEnvironmentVariable("STANDIN_VERSION", "2.0.0");
            try
            {
                MapAndBattleTests.FromTitle(() =>
                {
                    MapAndBattleTests.Wait(18);
                    MapAndBattleTests.Click("Download");
                    Play(() => MapAndBattleTests.Find("uiVersionPop/Update") != null);
                    MapAndBattleTests.Wait(12);
                    Assert.Null(MapAndBattleTests.Find("AgreeToggle"));
                    Assert.Equal(0, AuthenticationManager.Instance.UserNo);
                }, 4);
            }
            finally
            {
                Environment.SetEnvironmentVariable("STANDIN_VERSION", null);
            }
        }

        // A sign-in of an account signed in on another connection is refused: the notice, whose Ok
        // goes back to the title, which signs in again once the other has left.
        [Fact]
        public void ASecondSignInOfAnAccountShowsTheNoticeAndGoesBackToTheTitle()
        {
            MapAndBattleTests.WithServer(port =>
            {
                MapAndBattleTests.Title(port);
                MapAndBattleTests.Wait(18);
                using (new Session(port, AuthenticationManager.StovePlatform.GetUserId()))
                {
                    MapAndBattleTests.Click("Download");
                    MapAndBattleTests.Until(() => MapAndBattleTests.Find("AgreeToggle") != null);
                    MapAndBattleTests.Click("AgreeToggle");
                    MapAndBattleTests.Click("buttonImage");
                    Play(() => UIManager.Instance.TryGetPanel(out UI.NoticeDuplicationPanel _));
                    Assert.Equal(0, AuthenticationManager.Instance.UserNo);
                    MapAndBattleTests.Click("NoticeDuplicationPanel(Clone)/Ok");
                    Assert.Equal("AuthenticationScene", Runtime.ActiveScene);
                }
                Play(() => Scene.PortScene.Instance != null && UIManager.Instance.TryGetPanel(out UI.InPortPanel _));
                Assert.NotEqual(0, AuthenticationManager.Instance.UserNo);
            });
        }

        // The map-tool entry, played as the editor plays it: the title and the patch (download,
        // terms) lead into the map tool, with no login.
        [Fact]
        public void TheMapToolEntryReachesTheMapTool()
        {
            int port = StandIn.FreePort();
            var server = new GameServer.Server(port);
            server.Start();
            try
            {
                string persistent = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "BootAndOptionsTests", "maptool");
                if (System.IO.Directory.Exists(persistent))
                    System.IO.Directory.Delete(persistent, true);
                StandIn.Boot(System.IO.Path.Combine("BootAndOptionsTests", "maptool"));
                NetworkManager.Instance.Reset();
                NetworkManager.networkIP = "127.0.0.1";
                NetworkManager.port = port;
                UnityEngine.Object.DontDestroyOnLoad(Runtime.CreateObject("Root", Runtime.FindType("Root")));
                Runtime.LoadScene("GoMaptoolScene");
                Play(() => Runtime.Objects.Any(go => go.name == "Download" && go.activeInHierarchy));
                MapAndBattleTests.Click("Download");
                Play(() => Runtime.Objects.Any(go => go.name == "AgreeToggle" && go.activeInHierarchy));
                MapAndBattleTests.Click("AgreeToggle");
                MapAndBattleTests.Click("buttonImage");
                Play(() => Scene.MapToolScene.Instance != null && UIManager.Instance.TryGetPanel(out UI.MaptoolMainPanel _));
                Assert.Equal(0, AuthenticationManager.Instance.UserNo);
            }
            finally
            {
                Scene.PatchScene.IsMapToolEditor = false;
                NetworkManager.Instance.Reset();
                NetworkManager.networkIP = string.Empty;
                server.Stop();
            }
        }
    }
}
