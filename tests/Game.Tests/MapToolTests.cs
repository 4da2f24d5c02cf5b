using static Game.Tests.MapAndBattleTests;

namespace Game.Tests
{
    // The map tool's presets, crew, masts and themes, and the world map's rudders, pages and
    // region refresh, reached from the harbour as the Player reaches them, against the game
    // server stand-in.
    [Collection("StandIn")]
    public class MapToolTests
    {
        /// <summary>
        /// Back leaves the map tool, and Until waits for the harbour panel to be up again before
        /// the next step.
        /// </summary>
        static void LeaveMapTool()
        {
            Click("MaptoolMainPanel(Clone)/Back");
            Until(() => UIManager.Instance.TryGetPanel(out UI.InPortPanel _));
        }

        [Fact]
        public void TheEditedPresetsAndTheSelectedSlotAreKeptAfterANewLogin()
        {
            WithServer(port =>
            {
                Harbour(port);
                OpenMapTool();
                Click("Crew");
                Click("AutoBoarding");
                // AutoBoarding fills the first preset to five pirates, the count later tests treat
                // as a full ship.
                Assert.Equal(5, Scene.MapToolScene.Instance.GetMyShip().GetCharactersInShip().Count);
                Click("MapToolCharacterListPanel(Clone)/Back");
                // the second slot, the first saved as it was left
                Click("DeckSlots1");
                // DeckSlots1 is the second button, and SelectedPresetSlot counts from one, so it
                // reads 2.
                Assert.Equal(2, UserDataManager.Instance.SelectedPresetSlot);
                Click("Traps");
                Click("mapObjectImage");
                Click("Done");
                LeaveMapTool();

                Harbour(port);
                var user = UserDataManager.Instance;
                Assert.Equal(2, user.SelectedPresetSlot);
                Assert.Equal(5, user.ShipPresets[1].Characters.Count);
                // Slot 1 keeps the five boarded earlier; slot 2 holds its two pirates and the one
                // trap placed after switching, which the deploy data also carries as the selected
                // slot's.
                Assert.Equal(2, user.ShipPresets[2].Characters.Count);
                Assert.Single(user.ShipPresets[2].MapObjs);
                Assert.Single(user.ShipDeploySerialData.MapObjs);
            });
        }

        // The crew list's slots on screen.
        static UI.UIMapToolCoinSlot[] ShownSlots() =>
            UnityEngine.Object.FindObjectsOfType<UI.UIMapToolCoinSlot>().Where(s => s.gameObject.activeInHierarchy && s.name.StartsWith("MaptoolCoinSlot")).ToArray();

        [Fact]
        public void ACrewSlotPutsItsPirateOnTheShipWithinTheLimitAndATapTakesItOff()
        {
            WithServer(port =>
            {
                Harbour(port);
                OpenMapTool();
                var ship = Scene.MapToolScene.Instance.GetMyShip();
                Click("Crew");
                var slot = ShownSlots().First();
                // The UID is kept before the click, since the slot leaves the list once its pirate
                // is aboard.
                int uid = slot.Data.schemadata.UID;
                Click(slot.name + "/pivot");
                Click("Done");
                // Two pirates aboard at the start plus the one added gives 3, and the pirate is
                // recorded in BoardingCharacterDatas.
                Assert.Equal(3, ship.GetCharactersInShip().Count);
                Assert.True(UserDataManager.Instance.BoardingCharacterDatas.ContainsKey(uid));

                // with the crew list open again, its slot is gone, and a tap on a pirate aboard
                // takes it off and its slot shows again
                Click("Crew");
                Assert.DoesNotContain(ShownSlots(), s => s.Data.schemadata.UID == uid);
                var pirate = ship.GetCharactersInShip().First();
                uid = pirate.GetUID();
                Input.StandInTap(CameraManager.GetMainCamera().WorldToScreenPoint(pirate.GetWorldPos()));
                do
                    Runtime.Frame();
                while (Input.StandInBusy);
                // 3 minus the one tapped off leaves 2.
                Assert.Equal(2, ship.GetCharactersInShip().Count);
                Assert.False(UserDataManager.Instance.BoardingCharacterDatas.ContainsKey(uid));
                Assert.Contains(ShownSlots(), s => s.Data.schemadata.UID == uid);

                // a full ship takes no one more
                Click("AutoBoarding");
                slot = ShownSlots().First();
                Click(slot.name + "/pivot");
                // AutoBoarding brings the count to five; the extra slot click leaves it there and
                // opens no edit panel.
                Assert.Equal(5, ship.GetCharactersInShip().Count);
                Assert.False(UIManager.Instance.TryGetPanel(out UI.MapToolEditPanel _));
            });
        }

        [Fact]
        public void APlacedMastIsKeptAfterANewLoginAndItsCountStopsAtTheTablesLimit()
        {
            WithServer(port =>
            {
                Harbour(port);
                OpenMapTool();
                Click("MastsAndYards");
                Click("listIcon1/Text");
                Click("Done");
                // listIcon1 places the mast of table id 2, counted once.
                Assert.Equal(1, Scene.MapToolScene.Instance.GetMyShip().GetMastYardCount(2));
                // one middle mast is the most a ship carries
                Click("MastsAndYards");
                // The list shows the placed count over the table's limit; at 1 / 1 a further click
                // opens no edit panel.
                Assert.Equal("1 / 1", Find("listIcon1/Text").GetComponent<UnityEngine.UI.Text>().text);
                Click("listIcon1/Text");
                Assert.False(UIManager.Instance.TryGetPanel(out UI.MapToolEditPanel _));
                Click("MapToolYardMastListPanel(Clone)/Back");
                LeaveMapTool();

                Harbour(port);
                // After the new login the one serialized mast still has table id 2, and the
                // reopened tool rebuilds it.
                Assert.Equal(2, UserDataManager.Instance.ShipDeploySerialData.Masts.Single().talbeID);
                OpenMapTool();
                Assert.Equal(1, Scene.MapToolScene.Instance.GetMyShip().GetMastYardCount(2));
            });
        }

        [Fact]
        public void AThemeSlotBuysItsThemeForItsGoldAndPutsItOnTheMasts()
        {
            WithServer(port =>
            {
                Harbour(port);
                OpenMapTool();
                var ship = Scene.MapToolScene.Instance.GetMyShip();
                Click("MastsAndYards");
                Click("listIcon0/Text");
                Click("Done");
                Click("Themes");
                Click("themePrefab(Clone)/Icon");
                // Until waits for the buy reply to add theme 2; the theme is then in use and 500
                // gold remain.
                Until(() => UserDataManager.Instance.haveThemes.Contains(2));
                Assert.Equal(2, UserDataManager.Instance.ShipDeploySerialData.Theme);
                Assert.Equal(500, (int)UserDataManager.Instance.GameMoney);
                // A mast was placed with listIcon0 first so the ship has one for the theme to show
                // on; the check looks for Mast_Short_2 under naviStage.
                Assert.True(ship.naviStage.transform.Find("Mast_Short_2") != null);
                Assert.True(Find("themePrefab(Clone)/useState") != null);

                // the next theme costs more gold than is left: refused, nothing taken
                var dear = UnityEngine.Object.FindObjectsOfType<UI.UIThemeSlot>().Single(slot => slot.gameObject.activeInHierarchy && Field<Metadata.MastTheme>(slot, "metadata").Id == 3);
                UnityEngine.EventSystems.EventSystem.StandInClick(dear.transform.Find("Icon").gameObject);
                Until(() => Popups() > 0);
                Assert.Equal("Not enough gold", Find("textUIs0").GetComponent<UnityEngine.UI.Text>().text);
                Assert.DoesNotContain(3, UserDataManager.Instance.haveThemes);
                Assert.Equal(500, (int)UserDataManager.Instance.GameMoney);
                Assert.Equal(2, UserDataManager.Instance.ShipDeploySerialData.Theme);
            });
        }

        [Fact]
        public void ARegionStartPaysItsRudderThroughTheServerAndIsRefusedWhenShort()
        {
            WithServer(port =>
            {
                Harbour(port);
                Click("WorldMap");
                Until(() => UnityEngine.Object.FindObjectsOfType<WorldmapShip>().Length > 0);
                TapShip();
                Click("Start");
                Until(() => Scene.InGameScene.Instance != null);
                // One rudder was paid for the start, leaving 59, and RefreshRudder moved into the
                // future.
                Assert.Equal(59, UserDataManager.Instance.Rudder);
                Assert.True(UserDataManager.Instance.RefreshRudder > DateTime.UtcNow);

                // no rudder left: the start is refused over the map, no battle
                Harbour(port);
                Galrolio.Network.Write(new Message.Module.Tool.SetRudder { Rudder = 0, RefreshTime = DateTime.UtcNow.AddMinutes(10).Ticks });
                Until(() => UserDataManager.Instance.Rudder == 0);
                Click("WorldMap");
                Until(() => UnityEngine.Object.FindObjectsOfType<WorldmapShip>().Length > 0);
                TapShip();
                Click("Start");
                // Wait(1) gives the refusal time to appear before its text is read.
                Wait(1);
                Assert.Equal("Not enough materials", Find("textUIs0").GetComponent<UnityEngine.UI.Text>().text);
                Assert.NotNull(Scene.WorldmapScene.Instance);
                Assert.Null(Scene.InGameScene.Instance);
            });
        }

        // The region's ships come anew, none beaten, once its refresh time is past; a drag turns the
        // world map to its next page, whose region's ships are asked for then.
        [Fact]
        public void ARegionsShipsComeAnewOnItsRefreshTimeAndADragTurnsThePage()
        {
            // Set for this test only; the finally clears it even when an assertion throws, so
            // later tests don't inherit it.
            Environment.SetEnvironmentVariable("STANDIN_REGION_REFRESH", "5");
            try
            {
                WithServer(port =>
                {
                    Harbour(port);
                    // the region's first enemy beaten in an earlier battle
                    Galrolio.Network.Write(new Message.Module.Play.RegionClear { Id = 1, Region = 1, Stars = 3 }, true);
                    Click("WorldMap");
                    // Region 1's enemy 1 was cleared with 3 stars, so the first wait looks for the
                    // IconX mark on a map ship.
                    Until(() => Find("WorldMapShip(Clone)/IconX") != null);
                    // The second wait allows 5000, time for the refresh to pass, and needs the
                    // mark gone and more than one ship shown.
                    Until(() => Find("WorldMapShip(Clone)/IconX") == null && UnityEngine.Object.FindObjectsOfType<UI.WorldMapShip>().Length > 1, 5000);

                    // A drag from x 1250 to x 30 at height 360, in 15 steps, moves the map left to
                    // page 2, which then asks for its own region's ships.
                    Input.StandInDrag(new Vector3(1250, 360, 0), new Vector3(30, 360, 0), 15);
                    Until(() => Panel<UI.WorldMapPanel>().GetCurWorldmapNum() == 2
                        && UnityEngine.Object.FindObjectsOfType<UI.WorldMapShip>().Any(ship => Texts(ship).Contains("Reef corsair")));
                });
            }
            finally
            {
                Environment.SetEnvironmentVariable("STANDIN_REGION_REFRESH", null);
            }
        }

        [Fact]
        public void TheShipListsBackPutsBackTheShipAPreviewReplaced()
        {
            WithServer(port =>
            {
                Harbour(port);
                OpenMapTool();
                var ship = Scene.MapToolScene.Instance.GetMyShip();
                Click("Ship");
                var brig = UnityEngine.Object.FindObjectsOfType<UI.UIShipSlot>().First(slot => slot.GetTableId() == 2);
                UnityEngine.EventSystems.EventSystem.StandInClick(brig.transform.Find("shipName").gameObject);
                // Clicking the name of the table-2 ship slot previews that ship on the map tool's
                // ship.
                Assert.Equal(2, ship.GetBaseShipTable());

                Click("MapToolShipPanel(Clone)/Back");
                // Back restores the table-1 ship, and leaving keeps 1 as the deployed ship's id.
                Assert.Equal(1, ship.GetBaseShipTable());
                LeaveMapTool();
                Assert.Equal(1, UserDataManager.Instance.ShipDeployData.Id);
            });
        }

        // A tap on the world map's first enemy ship, where the camera shows it.
        static void TapShip()
        {
            Input.StandInTap(CameraManager.GetMainCamera().WorldToScreenPoint(UnityEngine.Object.FindObjectsOfType<WorldmapShip>()[0].transform.position));
            do
                Runtime.Frame();
            while (Input.StandInBusy);
        }
    }
}
