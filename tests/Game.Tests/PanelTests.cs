using System.IO;

namespace Game.Tests
{
    // The game panels, driven through their own handlers as a player's clicks would.
    [Collection("StandIn")]
    public class PanelTests
    {
        /// <summary>
        /// Returns the new UserDataManager, added to a root that also carries GlobalSave.
        /// </summary>
        static UserDataManager Boot()
        {
            Runtime.Boot(Path.Combine(Path.GetTempPath(), "PanelTests"), StandIn.AssetBundlesDir(), 1f / 30f);
            TableDataManager.Load();
            var root = new GameObject("PanelTestsRoot");
            root.AddComponent<GlobalSave>();
            return root.AddComponent<UserDataManager>();
        }

        /// <summary>
        /// One pirate, id 101 with UID 1, is the smallest crew the battle panel accepts below.
        /// </summary>
        static Schema.Data.Preset Crew()
        {
            var preset = new Schema.Data.Preset();
            preset.AllCharacters.Add(new Schema.Data.Character { Id = 101, UID = 1 });
            return preset;
        }

        [Fact]
        public void BattleStartIsRefusedWithoutCrewOrRuddersThenSendsTheRival()
        {
            UserDataManager user = Boot();
            // Config.Key.PVP is set to 2, the rudder count the start needs below, and region 7 is
            // what the start message must carry.
            Config.Key.PVP = 2;
            GlobalSave.Instance.pvpRegion = 7;
            var rival = new Schema.Data.WorldPvP.Info { Idx = 42, Name = "Rival", Level = 3, Preset = Crew() };
            var ship = UnityEngine.Object.Instantiate(Resources.Load<GameObject>("WorldmapShip")).GetComponent<WorldmapShip>();
            ship.InitPvp(rival);

            using (var wire = new Wire())
            {
                int popups = StandIn.Popups();
                var panel = UIManager.Instance.Show<UI.BattleInfoPanel>();
                panel.Init(new Schema.Data.Preset(), rival, ship.OnStartPvp);
                // An empty crew is refused with a popup; the count is compared with the number
                // taken before, not with zero.
                panel.OnClickStart();
                Assert.Equal(popups + 1, StandIn.Popups());

                // With a crew but only 1 rudder the start is still refused by a popup, the panel
                // stays, and nothing is sent.
                user.Rudder = 1;
                panel.Init(Crew(), rival, ship.OnStartPvp);
                panel.OnClickStart();
                Assert.Equal(popups + 2, StandIn.Popups());
                UI.BattleInfoPanel shown;
                Assert.True(UIManager.Instance.TryGetPanel(out shown));
                Assert.False(wire.Sent<Message.Module.Play.WorldPvPStart>());

                // At 2 rudders the panel closes and WorldPvPStart carries the rival's Idx 42 and
                // the saved region 7.
                user.Rudder = 2;
                panel.OnClickStart();
                Assert.False(UIManager.Instance.TryGetPanel(out shown));

                var start = wire.Next<Message.Module.Play.WorldPvPStart>();
                Assert.Equal(42, start.Idx);
                Assert.Equal(7, start.Region);

                // a rival whose crew has no attack and no defence is not started
                var empty = new Schema.Data.WorldPvP.Info { Idx = 43, Preset = new Schema.Data.Preset() };
                // The rival is reset on the ship too, since the panel's start callback is the
                // ship's OnStartPvp.
                ship.InitPvp(empty);
                panel.Init(Crew(), empty, ship.OnStartPvp);
                panel.OnClickStart();
                Assert.False(wire.Sent<Message.Module.Play.WorldPvPStart>());
            }
        }

        [Fact]
        public void CardInfoClosesOnlyWhenThePlayerMayCloseIt()
        {
            Boot();
            var pirate = Data.Card.GenerateDataWithSchemaData(101, 1, 0);
            var panel = UIManager.Instance.Show<UI.SimpleCardInfoPanel>();
            UI.SimpleCardInfoPanel shown;

            // CloseTypeEnum.Nothing keeps the panel open on close; after Init with All, the same
            // close hides it.
            panel.InitClientPirate(pirate, UI.SimpleCardInfoPanel.CloseTypeEnum.Nothing, UI.SimpleCardInfoPanel.PosType.Right);
            panel.OnClickClose();
            Assert.True(UIManager.Instance.TryGetPanel(out shown));

            panel.Init(pirate, UI.SimpleCardInfoPanel.CloseTypeEnum.All, UI.SimpleCardInfoPanel.PosType.Center);
            panel.OnClickClose();
            Assert.False(UIManager.Instance.TryGetPanel(out shown));
        }

        [Fact]
        public void FadeTextHidesItselfAfterItsTime()
        {
            Boot();
            var panel = UIManager.Instance.Show<UI.FadeTextPanel>();
            panel.Init(TableDataManager.GetMetadata<Metadata.Text>(new Metadata.Text.Key(Enums.TextCategory.System, 10)));
            UI.FadeTextPanel shown;

            // 1.5 s shown and 0.5 s fading, at 30 frames a second
            StandIn.Frames(40);
            Assert.True(UIManager.Instance.TryGetPanel(out shown));

            StandIn.Frames(40);
            Assert.False(UIManager.Instance.TryGetPanel(out shown));
        }

        [Fact]
        public void TheCoinShopOpensTheCashPageForTabZeroAndTheCurrencysPageForACardType()
        {
            Boot();
            var shop = UIManager.Instance.Show<UI.PirateCoinShopPanel>();
            var pages = Field<Transform>(shop, "pages");
            // Reads the name of the one active child of pages; Single throws if none or several
            // are active.
            Func<string> shown = () => Enumerable.Range(0, pages.childCount).Select(pages.GetChild).Single(page => page.gameObject.activeSelf).name;
            // Tab 0 shows the Cash page; the pirate card type with the Gold currency shows the
            // Gold page.
            shop.InitNormalShop(0, 1);
            Assert.Equal("Cash", shown());
            shop.InitNormalShop((int)Schema.Enums.CharType.Type.PIRATE, (int)Enums.Common.Currency.Gold);
            Assert.Equal("Gold", shown());
        }
    }
}
