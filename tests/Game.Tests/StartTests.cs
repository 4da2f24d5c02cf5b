namespace Game.Tests
{
    // A new player's start, as the Player walks it from the title.
    [Collection("StandIn")]
    public class StartTests
    {
        static void Tap()
        {
            Input.StandInTap(new Vector2(640, 360));
            Runtime.Frame();
        }

        // Half seconds of play, at the pace of the clock (downloads and replies take real time),
        // until done.
        static void WaitFor(Func<bool> done)
        {
            for (int i = 0; i < 40 && !done(); i++)
                MapAndBattleTests.Wait(0.5f);
            Assert.True(done());
        }

        // The splash (each tap moves it on three seconds), the patch's download consent and terms,
        // then the login of a new account, which begins the tutorial.
        [Fact]
        public void ANewPlayerTapsThroughTheSplashConsentsAgreesAndLogsInToTheTutorial()
        {
            MapAndBattleTests.FromTitle(() =>
            {
                MapAndBattleTests.Wait(2.2f);
                var title = UnityEngine.Object.FindObjectOfType<Scene.TitleScene>();
                GameObject stove = Field<GameObject>(title, "StoveLogo"), cyvadex = Field<GameObject>(title, "CyvadexLogo");
                Assert.True(stove.activeSelf);
                Assert.False(cyvadex.activeSelf);
                Tap();
                Assert.False(stove.activeSelf);
                Assert.True(cyvadex.activeSelf);
                Tap();
                Tap();
                WaitFor(() => Runtime.ActiveScene != "TitleScene");

                WaitFor(() => MapAndBattleTests.Find("Download") != null);
                Assert.False(UserDataManager.Instance.OnLogin);
                MapAndBattleTests.Click("Download");
                WaitFor(() => MapAndBattleTests.Find("AgreeToggle") != null);
                Assert.False(UserDataManager.Instance.OnLogin);
                MapAndBattleTests.Click("AgreeToggle");
                MapAndBattleTests.Click("buttonImage");
                WaitFor(() => UserDataManager.Instance.OnLogin);
                Assert.Equal(0, UserDataManager.Instance.TutorialStep);
                WaitFor(() => Scene.InGameScene.SceneOption?.Mode == Enums.Ingame.GameMode.Tutorial);
            }, 0);
        }

        // Taps until the stage event's script is passed: a line's tap completes it, the next closes it.
        internal static void PassScript()
        {
            Assert.True(StageEventManager.Instance.IsRunning);
            for (int i = 0; i < 40 && StageEventManager.Instance.IsRunning; i++)
            {
                Tap();
                MapAndBattleTests.Wait(0.5f);
            }
            Assert.False(StageEventManager.Instance.IsRunning);
        }

        // Past the tutorial battle (step 1) the harbour leads on: the map tool with its script,
        // the harbour's script, the free first name (an empty one refused), then the login's daily
        // reward; each part's end is a step the server keeps, so a new login starts past them.
        [Fact]
        public void PastItsBattleANewPlayerGoesThroughTheMapToolTheHarbourAndANameToTheDailyReward()
        {
            MapAndBattleTests.WithServer(port =>
            {
                MapAndBattleTests.Harbour(port, () => Runtime.ActiveScene == "MapToolScene" && UIManager.Instance.TryGetPanel(out UI.MaptoolMainPanel _));
                Assert.Equal(2, UserDataManager.Instance.TutorialStep);
                PassScript();
                MapAndBattleTests.Click("MaptoolMainPanel(Clone)/Back");
                WaitFor(() => Runtime.ActiveScene == "PortScene" && UserDataManager.Instance.TutorialStep == 3);
                Frames(2);
                PassScript();

                WaitFor(() => UIManager.Instance.TryGetPanel(out UI.RenamePopup _));
                Assert.Equal(4, UserDataManager.Instance.TutorialStep);
                MapAndBattleTests.Click("RenamePopup(Clone)/Ok");
                MapAndBattleTests.Wait(1);
                Assert.Equal(4, UserDataManager.Instance.TutorialStep);
                MapAndBattleTests.Find("nameInfupField").GetComponent<UnityEngine.UI.InputField>().text = "Blackbeard";
                MapAndBattleTests.Click("RenamePopup(Clone)/Ok");
                WaitFor(() => UIManager.Instance.TryGetPanel(out UI.TodayReward _));
                Assert.Equal(5, UserDataManager.Instance.TutorialStep);
                MapAndBattleTests.Click("TodayReward(Clone)/Ok");
                Frames(2);
                Assert.Equal(6, UserDataManager.Instance.TutorialStep);

                MapAndBattleTests.Harbour(port);
                Frames(5);
                Assert.Equal(6, UserDataManager.Instance.TutorialStep);
                Assert.Equal("Blackbeard", UserDataManager.Instance.UserName);
                Assert.False(StageEventManager.Instance.IsRunning);
                Assert.False(UIManager.Instance.TryGetPanel(out UI.RenamePopup _));
            }, 1);
        }
    }
}
