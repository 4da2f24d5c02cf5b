using static Game.Tests.MapAndBattleTests;

namespace Game.Tests
{
    // The end of a battle (the clear and its reward) and the cannon, reached from the harbour as
    // the Player reaches them, against the game server stand-in.
    [Collection("StandIn")]
    public class BattleEndTests
    {
        // Harbour -> world map -> the rival's ship -> the fight against its crew.
        static Scene.InGameScene StartPvP()
        {
            Click("WorldMap");
            Func<WorldmapShip> rival = () => UnityEngine.Object.FindObjectsOfType<WorldmapShip>().FirstOrDefault(ship => Field<Schema.Data.WorldPvP.Info>(ship, "pvpInfo") != null && !ship.GetIsClear());
            Until(() => rival() != null, 600);
            Tap(rival().transform.position);
            Click("Start");
            Until(() => Scene.InGameScene.Instance != null && Scene.InGameScene.Instance.IsActivateBattle, 600);
            Assert.Equal(Enums.Ingame.GameMode.RegionBattlePVP, Scene.InGameScene.Instance.CurMode);
            return Scene.InGameScene.Instance;
        }

        [Fact]
        public void AWonRegionBattleSendsItsClearAndTheClearPanelShowsTheRewardAndTheCrewAndTheMapMarksTheRegion()
        {
            WithHarbour(() =>
            {
                // the whole crew aboard (the map tool's auto boarding)
                OpenMapTool();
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
        public void APvPFightThatEndsByItselfIsKeptByTheServerAndItsReportPlaysIt()
        {
            WithHarbour(() =>
            {
                // the rival sails with two pirates: beaten, and crossed out on the world map; the
                // record keeps the player's level (set above the rival's) and the rival's
                UserDataManager.Instance.UserLevel = 9;
                var fight = StartPvP();
                int rivalLevel = GlobalSave.Instance.pvpEnemyLevel;
                Assert.NotEqual(9, rivalLevel);
                FireTheCrew(fight);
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
                Assert.Equal(9, GlobalSave.Instance.PvpSpellUserLv);
                Assert.Equal(rivalLevel, GlobalSave.Instance.pvpEnemyLevel);
                Until(() => Scene.InGameScene.Instance.GetState() == Scene.InGameScene.GameState.End, 6000);
                Panel<UI.ClearPanel>();
            }, rival: "Blackbeard");
        }

        [Fact]
        public void AFriendlyMatchFromAPlayersProfileFightsItsCrewAndItsEndSendsExhibitionMatchClearNotAPvPResult()
        {
            WithHarbour(() =>
            {
                // the rival's profile in the ranking: Ok on the friendly match's question starts the fight
                Click("Colosseum");
                Until(() => Find("RankingTap") != null, 600);
                Click("RankingTap");
                Until(() => Find("playerInfoSlotPrefap(Clone)/Profile") != null, 600);
                Click("playerInfoSlotPrefap(Clone)/Profile");
                Until(() => Find("amityButton") != null, 600);
                Click("amityButton");
                Click("commonOkCancel/Ok");
                Until(() => Scene.InGameScene.Instance != null && Scene.InGameScene.Instance.IsActivateBattle, 600);
                var battle = Scene.InGameScene.Instance;
                Assert.Equal("Blackbeard", Find("enemyNick").GetComponent<UnityEngine.UI.Text>().text);
                Assert.Equal(2, battle.enemyShip.GetCharactersInShip().Count);

                // lost, out of gunpowder: its end goes out as the friendly match's, no PvP result
                using (var wire = new Wire())
                {
                    UserDataManager.Instance.GunpowderCost = 0;
                    Until(() => battle.GetState() == Scene.InGameScene.GameState.End);
                    wire.Next<Message.Module.Play.ExhibitionMatchClear>();
                    Assert.False(wire.Sent<Message.Module.Play.WorldPvPClearEx>());
                }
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
                    // the bar asks for the bounty's event: pressed, it runs its script, once
                    Click("wantedAsk");
                    Assert.True(StageEventManager.Instance.IsRunning);
                    Assert.Null(Find("wantedAsk"));
                    Assert.Equal(1, ClientOption.Instance.WantedEventStep);

                    // lost against the other, out of gunpowder: the defeat's gauge falls from 100 to 50
                    var battle = StartPvP();
                    UserDataManager.Instance.GunpowderCost = 0;
                    Until(() => battle.GetState() == Scene.InGameScene.GameState.End);
                    Panel<UI.UILose>();
                    Until(() => Find("wantedPointCurNum/text").GetComponent<UnityEngine.UI.Text>().text == "50", 600);
                    Assert.Equal(50, UserDataManager.Instance.WantedPoint);
                    Assert.Equal("100", Find("wantedPointMaxNum/text").GetComponent<UnityEngine.UI.Text>().text);
                }
            }, 6, "Blackbeard");
        }
    }
}
