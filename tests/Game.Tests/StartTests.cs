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
    }
}
