namespace Game.Tests
{
    // The harbour's options, rewards, shop, rename, achievements, missions and guide, opened by the
    // harbour menu and the resource bar, their requests answered by the game server stand-in.
    [Collection("StandIn")]
    public class HarbourTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new class instance for each test, so each test gets its own fixture,
        /// released in Dispose.
        /// </summary>
        readonly Harbour fixture = new Harbour("HarbourTests", "harbour-test");
        readonly UserDataManager user;
        readonly UI.InPortPanel harbour;

        public HarbourTests()
        {
            user = UserDataManager.Instance;
            harbour = fixture.Menu;
        }

        public void Dispose() => fixture.Dispose();

        // The popup on top, and its style.
        static UI.Popup.DefualtPopupStyle Popup()
        {
            // Single throws unless the top popup holds exactly one style, so a stray second popup
            // fails the test.
            return PopupOnTop().GetComponentsInChildren<UI.Popup.DefualtPopupStyle>().Single();
        }

        // ---- options

        [Fact]
        public void OptionTogglesKeepTheSoundAndTheCannonMode()
        {
            ClientOption.Instance.EffectSound = true;
            ClientOption.Instance.cannonMode = Enums.Ingame.CannonMode.Point;
            harbour.OnClickOption();
            var option = Panel<UI.OptionPanel>();

            Field<UnityEngine.UI.Toggle>(option, "EffectSoundToggle").isOn = false;
            Assert.False(ClientOption.Instance.EffectSound);

            // With no popup before the toggle, the one read next can only come from the cannon
            // mode change.
            Assert.Equal(0, StandIn.Popups());
            Field<UnityEngine.UI.Toggle>(option, "CannonModeToggle").isOn = true;
            Assert.Equal(Enums.Ingame.CannonMode.Normal, ClientOption.Instance.cannonMode);
            Assert.Contains("Normal cannon mode", Texts(Popup()));

            // Load rereads the saved options, so the false seen here shows the toggle was stored
            // and not only set in memory.
            ClientOption.Load();
            Assert.False(ClientOption.Instance.EffectSound);
        }

        [Fact]
        public void ALanguageButtonSwitchesTheLanguage()
        {
            ClientOption.Instance.Language = SystemLanguage.Korean;
            harbour.OnClickOption();
            // The language starts at Korean so that picking entry 1 must change it, here to
            // English, and the button label with it.
            Field<UI.OptionPanelLanguageButton[]>(Panel<UI.OptionPanel>(), "langugeList")[1].OnClickButton();

            Assert.Equal(SystemLanguage.English, ClientOption.Instance.Language);
            Assert.Equal("English", Field<UnityEngine.UI.Text>(Panel<UI.OptionPanel>(), "langugeButton").text);
        }

        [Fact]
        public void TheCouponSendsItsCodeAndClosesItsMenu()
        {
            harbour.OnClickOption();
            var option = Panel<UI.OptionPanel>();
            option.OnCouponClick();
            Field<UnityEngine.UI.Text>(option, "CouponText").text = "AHOY2024";
            using (var wire = new Wire())
            {
                // The code typed into CouponText is the one sent in RewardCoupon; the menu is
                // checked once the Wire is closed.
                option.OnCouponConfirmClick();
                Assert.Equal("AHOY2024", wire.Next<Message.Module.Synchronize.RewardCoupon>().Code);
            }
            Assert.False(Field<GameObject>(option, "CouponMenu").activeSelf);
        }

        // ---- rewards

        [Fact]
        public void TheCashRewardShowsTheDaysCard()
        {
            harbour.OnClickCashReward();
            var cash = Panel<UI.CashReward>();
            Assert.Single(cash.GetComponentsInChildren<UI.UICoinItem>());
            // The new user shows one coin item and 0 days left.
            Assert.Contains("0 days left", Texts(cash));
        }

        [Fact]
        public void TheBountySeasonShowsTheTopRanksRewards()
        {
            harbour.OnClickWantedReward();
            var season = Panel<UI.WantedRewardPanel>();
            Assert.Equal(2, season.GetComponentsInChildren<UI.UICoin2D>().Length);

            // Coin index 1, the second of the two, opens a card info panel naming that reward.
            season.OnClickCoin(1);
            Assert.Contains("Cutlass", Texts(Panel<UI.SimpleCardInfoPanel>()));
        }

        // ---- shop and currencies

        [Fact]
        public void ThePlatinumPackShowsItsCards()
        {
            harbour.OnClickPlatinumPack();
            var pack = Panel<UI.RetryBoostPanel>();
            Assert.Equal(2, pack.GetComponentsInChildren<UI.UICoin2D>().Length);
            Assert.Contains("Platinum pack", Texts(pack));
        }

        [Fact]
        public void TheFirstNameIsFreeAndARenameNeedsGems()
        {
            var bar = UIManager.Instance.Show<UI.ResourcePanel>();
            bar.OnClickProfileNameChange();
            var field = Panel<UI.RenamePopup>().GetComponentInChildren<UnityEngine.UI.InputField>();
            field.text = "Blackbeard";
            Panel<UI.RenamePopup>().OnClickOK();
            // The first name goes through with no confirm step, and Until waits for the reply to
            // set it.
            Until(() => user.UserName == "Blackbeard");
            Assert.Contains("Blackbeard", Texts(bar));

            bar.OnClickProfileNameChange();
            var rename = Panel<UI.RenamePopup>();
            rename.GetComponentInChildren<UnityEngine.UI.InputField>().text = "Redbeard";
            rename.OnClickOK();
            Assert.Contains("Not enough gems to rename", Texts(Popup()));
            // The refusal popup is closed and a frame run so it is destroyed before Popup() looks
            // for exactly one style again.
            UnityEngine.Object.FindObjectOfType<UI.UIPopup>().ClosePopup();
            Runtime.Frame();

            Galrolio.Network.Write(new Message.Module.Tool.SetCash { Cash = Config.NameChange.User }, true);
            Until(() => user.CashMoney == Config.NameChange.User);
            rename.OnClickOK();
            Assert.Contains("Rename for 100 gems?", Texts(Popup()));
            // Button 0 confirms the paid rename, after which the reply sets the name.
            Popup().PlayButtonEvent(0);
            Until(() => user.UserName == "Redbeard");
        }

        [Fact]
        public void ARenameRefusesAnEmptyOrShortName()
        {
            // A name already set makes this a paid rename, and the gems are enough, so only the
            // name check can refuse.
            user.UserName = "Blackbeard";
            user.SetCashMoney(Config.NameChange.User);
            UIManager.Instance.Show<UI.ResourcePanel>().OnClickProfileNameChange();
            var rename = Panel<UI.RenamePopup>();
            using (var wire = new Wire())
            {
                rename.GetComponentInChildren<UnityEngine.UI.InputField>().text = "";
                rename.OnClickOK();
                // An empty name is dropped without a popup, while a one-letter name gets the
                // length popup; neither sends ChangeName.
                Assert.Equal(0, StandIn.Popups());

                rename.GetComponentInChildren<UnityEngine.UI.InputField>().text = "R";
                rename.OnClickOK();
                Assert.Contains("Names are 2 to 12 letters", Texts(Popup()));
                Assert.False(wire.Sent<Message.Module.Shop.ChangeName>());
            }
        }

        // ---- achievements, missions, guide

        [Fact]
        public void AGuidePlaysItsStageEvent()
        {
            var guide = UIManager.Instance.Show<UI.GuidePanel>();
            guide.Init();
            // Single picks the one guide entry for buying a ship; its button starts a stage event.
            var ship = guide.GetComponentsInChildren<GuideInfo>().Single(info => info.gType == Enums.Ingame.Guide.BuyShip);
            ship.OnGuideBtn();
            Assert.True(StageEventManager.Instance.IsRunning);
        }

        [Fact]
        public void TheBountyInfoShowsTheRankAndTheNextThreshold()
        {
            UIManager.Instance.Show<UI.ResourcePanel>().OnClickWantedPointInfoButton();
            var texts = Texts(Panel<UI.WantedPointInfoPanel>());
            Assert.Contains("Rookie", texts);
            // The info panel for this user shows the Rookie rank and 100 as the next threshold.
            Assert.Contains("100", texts);
        }
    }
}
