namespace Game.Tests
{
    // The boot, the harbour's Escape, rewards and options, and the map-tool entry, as the Player
    // reaches them.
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
    }
}
