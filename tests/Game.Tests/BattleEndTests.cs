using static Game.Tests.MapAndBattleTests;

namespace Game.Tests
{
    // The end of a battle (the clear and its reward) and the cannon, reached from the harbour as
    // the Player reaches them, against the game server stand-in.
    [Collection("StandIn")]
    public class BattleEndTests
    {
        static void Press()
        {
            do
                Runtime.Frame();
            while (Input.StandInBusy);
        }

        // Harbour -> world map -> the region's enemy ship -> its battle.
        static Scene.InGameScene StartRegionBattle()
        {
            Click("WorldMap");
            Until(() => UnityEngine.Object.FindObjectsOfType<WorldmapShip>().Length > 0, 600);
            Input.StandInTap(CameraManager.GetMainCamera().WorldToScreenPoint(UnityEngine.Object.FindObjectsOfType<WorldmapShip>()[0].transform.position));
            Press();
            Click("Start");
            Until(() => Scene.InGameScene.Instance != null && Scene.InGameScene.Instance.LoadComplete, 600);
            Frames(30);
            return Scene.InGameScene.Instance;
        }

        // Harbour -> world map -> a rival's ship not beaten yet -> the fight against its crew.
        static Scene.InGameScene StartPvP()
        {
            Click("WorldMap");
            Func<WorldmapShip> rival = () => UnityEngine.Object.FindObjectsOfType<WorldmapShip>().FirstOrDefault(ship => Field<Schema.Data.WorldPvP.Info>(ship, "pvpInfo") != null && !ship.GetIsClear());
            Until(() => rival() != null, 600);
            Input.StandInTap(CameraManager.GetMainCamera().WorldToScreenPoint(rival().transform.position));
            Press();
            Click("Start");
            Until(() => Scene.InGameScene.Instance != null && Scene.InGameScene.Instance.IsActivateBattle, 600);
            Assert.Equal(Enums.Ingame.GameMode.RegionBattlePVP, Scene.InGameScene.Instance.CurMode);
            return Scene.InGameScene.Instance;
        }

        // The crew fired in point mode, a pirate at a time, until the battle is over.
        static void FireTheCrew(Scene.InGameScene battle)
        {
            Click("CannonMode");
            for (int i = 0; i < 5 && battle.GetState() == Scene.InGameScene.GameState.Battle; i++)
            {
                Until(() => battle.GetState() != Scene.InGameScene.GameState.Battle || (Find("DeckCoinSlot" + i) != null && !battle.myShip.CharacterCannon.onFireChar), 3000);
                if (battle.GetState() != Scene.InGameScene.GameState.Battle)
                    break;
                Click("DeckCoinSlot" + i);
                Input.StandInTap(CameraManager.GetMainCamera().WorldToScreenPoint(battle.enemyShip.GetPos() + new Vector2(0, 0.5f)));
                Press();
            }
            Until(() => battle.GetState() != Scene.InGameScene.GameState.Battle, 6000);
        }

        [Fact]
        public void AWonRegionBattleSendsItsClearAndTheClearPanelShowsTheRewardAndTheCrewAndTheMapMarksTheRegion()
        {
            WithHarbour(() =>
            {
                // the whole crew aboard (the map tool's auto boarding)
                Click("MapTool");
                Until(() => Scene.MapToolScene.Instance != null && UIManager.Instance.TryGetPanel(out UI.MaptoolMainPanel _), 600);
                Click("Crew");
                Click("AutoBoarding");
                Click("MapToolCharacterListPanel(Clone)/Back");
                Click("MaptoolMainPanel(Clone)/Back");
                Until(() => UIManager.Instance.TryGetPanel(out UI.InPortPanel _), 600);
                int gold = UserDataManager.Instance.GameMoney;
                var battle = StartRegionBattle();
                FireTheCrew(battle);
                Assert.Equal(Scene.InGameScene.GameState.End, battle.GetState());

                // the reward of the RegionEnemy row: 100 gold, and 40 experience to each pirate of the
                // crew, which the clear panel shows
                var clear = Panel<UI.ClearPanel>();
                Until(() => clear.GetComponentsInChildren<UI.Clear.ClearPanelCharacterSlot>().Length > 0, 300);
                Assert.Equal("100", Find("goldText").GetComponent<UnityEngine.UI.Text>().text);
                Assert.Equal(gold + 100, (int)UserDataManager.Instance.GameMoney);
                Assert.Equal(5, clear.GetComponentsInChildren<UI.Clear.ClearPanelCharacterSlot>().Length);
                Assert.Equal(new[] { 40, 40, 40, 40, 40 }, UserDataManager.Instance.ShipDeployData.AllCharacters.Select(pirate => UserDataManager.Instance.GetCharacterData(pirate.UID).SchemaData.Exp));

                // back on the world map the beaten ship is crossed out and opens no battle
                Click("Ok");
                Until(() => UnityEngine.Object.FindObjectsOfType<WorldmapShip>().Length > 0, 600);
                Assert.True(UnityEngine.Object.FindObjectsOfType<WorldmapShip>()[0].GetIsClear());
                Assert.NotNull(Find("WorldMapShip(Clone)/IconX"));
                Assert.NotNull(Find("WorldMapShip(Clone)/starList/starCnt0"));
            });
        }

        [Fact]
        public void ALongDragKeepsTheCannonsPowerAtItsMaximum()
        {
            WithHarbour(() =>
            {
                var battle = StartRegionBattle();
                var cannon = battle.myShip.CharacterCannon;
                Click("DeckCoinSlot0");
                Frames(90);
                // the battle starts on the firing line: the cannon is on screen
                Vector3 at = CameraManager.GetMainCamera().WorldToScreenPoint(cannon.transform.position);
                Assert.InRange(at.x, 0, Screen.width);
                Assert.InRange(at.y, 0, Screen.height);

                // pulled back far past the full pull (0.3 of the screen's height): the charge glows
                float most = 0;
                Input.StandInDrag(at, at + new Vector3(-250, -250, 0), 20);
                for (int i = 0; i < 20; i++)
                {
                    Runtime.Frame();
                    most = Mathf.Max(most, cannon.Power);
                    Assert.True(cannon.Power <= cannon.GetPower(), cannon.Power + " over " + cannon.GetPower());
                }
                Press();
                Assert.True(!cannon.IsLoaded, "most " + most + " at " + at + " max " + cannon.GetPower() + " " + UserDataManager.Instance.GunpowderCost);
                Assert.True(most > 8, "never aimed: " + most + " at " + at);
                Assert.False(cannon.IsLoaded);
            });
        }

        [Fact]
        public void APvPFightThatEndsByItselfIsKeptByTheServerAndItsReportPlaysIt()
        {
            WithHarbour(() =>
            {
                // the rival sails with two pirates: beaten, and crossed out on the world map
                FireTheCrew(StartPvP());
                Panel<UI.ClearPanel>();
                Click("Ok");
                Until(() => UnityEngine.Object.FindObjectsOfType<WorldmapShip>().Any(ship => Field<Schema.Data.WorldPvP.Info>(ship, "pvpInfo") != null), 600);
                Assert.True(UnityEngine.Object.FindObjectsOfType<WorldmapShip>().Single(ship => Field<Schema.Data.WorldPvP.Info>(ship, "pvpInfo") != null).GetIsClear());

                // the rival's PvP report carries the fight (the server's first kept replay): from
                // the harbour's mailbox, its replay plays the fight the server sends
                UserDataManager.Instance.AddMail(new Schema.Data.Mail { UID = 2, Type = Schema.Enums.Mail.Type.PvP, Attach = 1 });
                Click("Cloud");
                Click("Port");
                Until(() => UIManager.Instance.TryGetPanel(out UI.InPortPanel _), 600);
                Click("Mail");
                Click("PvPTab");
                Click("listParent/slotPrefap(Clone)/replayButton");
                Until(() => Scene.InGameScene.Instance != null && Scene.InGameScene.Instance.LoadComplete && Scene.InGameScene.Instance.CurMode == Enums.Ingame.GameMode.RegionReplayPVP, 600);
                Panel<UI.UIReplayPanel>();
                Until(() => Scene.InGameScene.Instance.GetState() == Scene.InGameScene.GameState.End, 6000);
                Panel<UI.ClearPanel>();
            }, rival: "Blackbeard");
        }

        [Fact]
        public void APvPLossTakesWantedPointsAndTheDefeatsGaugeFallsToThem()
        {
            WithServer(port =>
            {
                using (new Session(port, "Redbeard", "Redbeard"))
                {
                    Harbour(port);
                    // a win against one rival: 100 wanted points, shown on the harbour's bar
                    FireTheCrew(StartPvP());
                    Panel<UI.ClearPanel>();
                    Click("Ok");
                    Until(() => UIManager.Instance.TryGetPanel(out UI.WorldMapPanel _), 600);
                    Click("Cloud");
                    Click("Port");
                    Until(() => UIManager.Instance.TryGetPanel(out UI.InPortPanel _), 600);
                    Assert.Equal(100, UserDataManager.Instance.WantedPoint);
                    Assert.Equal("100", Find("wantedPointHaveText/text").GetComponent<UnityEngine.UI.Text>().text);

                    // lost against the other, out of gunpowder: the defeat's gauge falls from 100 to 50
                    var battle = StartPvP();
                    UserDataManager.Instance.GunpowderCost = 0;
                    Until(() => battle.GetState() == Scene.InGameScene.GameState.End);
                    Panel<UI.UILose>();
                    Until(() => Find("wantedPointCurNum/text").GetComponent<UnityEngine.UI.Text>().text == "50", 600);
                    Assert.Equal(50, UserDataManager.Instance.WantedPoint);
                    Assert.Equal("100", Find("wantedPointMaxNum/text").GetComponent<UnityEngine.UI.Text>().text);
                }
            }, 4, "Blackbeard");
        }

        [Fact]
        public void LeavingAPvPFightEndsTheBattle()
        {
            WithHarbour(() =>
            {
                var battle = StartPvP();
                Click("backButton");
                PopupOnTop().GetComponentInChildren<UI.Popup.DefualtPopupStyle>().PlayButtonEvent(0);
                Frames(300);
                Assert.Equal(Scene.InGameScene.GameState.End, battle.GetState());
                Panel<UI.UILose>();
                Assert.False(UIManager.Instance.TryGetPanel(out UI.ClearPanel _));
            }, rival: "Blackbeard");
        }
    }
}
