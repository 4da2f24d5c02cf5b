using System.IO;
using System.Threading;

namespace Game.Tests
{
    // The map tool, the world map and its battles, and replays, each reached from the harbour as
    // the Player reaches them, against the game server stand-in.
    [Collection("StandIn")]
    public class MapAndBattleTests
    {
        internal static void Until(Func<bool> done, int frames = 600)
        {
            for (int i = 0; i < frames && !done(); i++)
            {
                Runtime.Frame();
                Thread.Sleep(2);
            }
            Assert.True(done());
        }

        // A server stand-in on a free port for the job, which gets the port, with another account of
        // that name on it (with the crew every account starts with); its new accounts start at that
        // tutorial step (then past the tutorial again).
        internal static void WithServer(Action<int> job, int tutorialStep = 6, string rival = null)
        {
            int port = StandIn.FreePort();
            Environment.SetEnvironmentVariable("STANDIN_TUTORIAL_STEP", tutorialStep.ToString());
            var server = new GameServer.Server(port);
            server.Start();
            using (rival == null ? null : new Session(port, rival, rival))
            try
            {
                job(port);
            }
            finally
            {
                NetworkManager.Instance.Reset();
                NetworkManager.networkIP = string.Empty;
                server.Stop();
                Environment.SetEnvironmentVariable("STANDIN_TUTORIAL_STEP", "6");
            }
        }

        // A new start of the client (its persistent data gone) at the title, as the Player starts
        // it, signed in to the server stand-in on that port (the server a player picks in the
        // server selection).
        internal static void Title(int port)
        {
            string persistent = Path.Combine(Path.GetTempPath(), "MapAndBattleTests", System.Diagnostics.Process.GetCurrentProcess().Id.ToString());
            if (Directory.Exists(persistent))
                Directory.Delete(persistent, true);
            NetworkManager.Instance.Reset();
            Runtime.Boot(persistent, StandIn.AssetBundlesDir(), 1f / 30f);
            foreach (var old in Runtime.Roots())
                UnityEngine.Object.Destroy(old);
            Runtime.Frame();
            Time.fixedDeltaTime = 0.04f;
            NetworkManager.Instance.Reset();
            NetworkManager.networkIP = "127.0.0.1";
            NetworkManager.port = port;
            UnityEngine.Object.DontDestroyOnLoad(Runtime.CreateObject("Root", Runtime.FindType("Root")));
            Runtime.LoadScene("TitleScene");
        }

        // A new start of the client through the title to the harbour (the boot script's commands), or
        // until the scene the login leads to is there.
        internal static void Harbour(int port, Func<bool> landed = null)
        {
            Title(port);
            Wait(18);
            Click("Download");
            Until(() => Find("AgreeToggle") != null);
            Click("AgreeToggle");
            Click("buttonImage");
            Until(landed ?? (() => Scene.PortScene.Instance != null && UIManager.Instance.TryGetPanel(out UI.InPortPanel _)));
        }

        internal static void FromTitle(Action job, int tutorialStep) => WithServer(port => { Title(port); job(); }, tutorialStep);

        internal static void WithHarbour(Action job, string rival = null) => WithServer(port => { Harbour(port); job(); }, 6, rival);

        // Frames for that many seconds of play, at the pace of the clock (replies take real time).
        internal static void Wait(float seconds)
        {
            for (int i = 0; i < seconds * 30; i++)
            {
                Runtime.Frame();
                if (i % 10 == 0)
                    Thread.Sleep(5);
            }
        }

        // The active object of that name or path ending, a clickable one first.
        internal static GameObject Find(string name)
        {
            GameObject found = null;
            foreach (var go in Runtime.Objects)
            {
                if ((go.name != name && !Runtime.PathOf(go).EndsWith("/" + name)) || !go.activeInHierarchy)
                    continue;
                if (go.GetComponent<UnityEngine.EventSystems.IPointerClickHandler>() != null)
                    return go;
                found = found ?? go;
            }
            return found;
        }

        // A click on the active button or toggle of that name, as the Player's `click`.
        internal static void Click(string name)
        {
            GameObject target = Find(name);
            Assert.True(target != null, "no " + name);
            UnityEngine.EventSystems.EventSystem.StandInClick(target);
            Runtime.Frame();
        }

        // A tap on the screen where the scene's camera shows that world point, as the Player's `tap`.
        internal static void Tap(Vector3 world)
        {
            Input.StandInTap(CameraManager.GetMainCamera().WorldToScreenPoint(world));
            do
                Runtime.Frame();
            while (Input.StandInBusy);
        }

        internal static void OpenMapTool()
        {
            Click("MapTool");
            Until(() => Scene.MapToolScene.Instance != null && UIManager.Instance.TryGetPanel(out UI.MaptoolMainPanel _));
        }

        // Harbour -> world map -> the enemy ship the server placed -> its battle.
        internal static Scene.InGameScene StartRegionBattle()
        {
            Click("WorldMap");
            Until(() => UnityEngine.Object.FindObjectsOfType<WorldmapShip>().Length > 0);
            Tap(UnityEngine.Object.FindObjectsOfType<WorldmapShip>()[0].transform.position);
            Assert.Equal("Coast raider", Find("enemyNameText").GetComponent<UnityEngine.UI.Text>().text);
            Click("Start");
            Until(() => Scene.InGameScene.Instance != null && Scene.InGameScene.Instance.LoadComplete);
            StandIn.Frames(30);
            return Scene.InGameScene.Instance;
        }

        // Each pirate left aboard, loaded from the deck once the cannon is free and fired at the
        // enemy deck by a tap in point mode, until the battle is over.
        internal static void FireTheCrew(Scene.InGameScene battle)
        {
            Click("CannonMode");
            for (int i = 0; i < 5 && battle.GetState() == Scene.InGameScene.GameState.Battle; i++)
            {
                Until(() => battle.GetState() != Scene.InGameScene.GameState.Battle || (Find("DeckCoinSlot" + i) != null && !battle.myShip.CharacterCannon.onFireChar), 3000);
                if (battle.GetState() != Scene.InGameScene.GameState.Battle)
                    break;
                Click("DeckCoinSlot" + i);
                Tap(battle.enemyShip.GetPos() + new Vector2(0, 0.5f));
            }
            Until(() => battle.GetState() != Scene.InGameScene.GameState.Battle, 6000);
        }

        [Fact]
        public void MapToolBuysAShipThroughTheServer()
        {
            WithHarbour(() =>
            {
                Galrolio.Network.Write(new Message.Module.Tool.SetGold { Gold = 5000 }, true);
                Until(() => UserDataManager.Instance.GameMoney == 5000);
                OpenMapTool();
                Click("Ship");
                var brig = UnityEngine.Object.FindObjectsOfType<UI.UIShipSlot>().First(slot => slot.GetTableId() == 2);
                UnityEngine.EventSystems.EventSystem.StandInClick(brig.transform.Find("shipName").gameObject);
                var info = Panel<UI.MapToolShipInfoPanel>();
                Assert.True(info.transform.Find("BuyState").gameObject.activeSelf);

                Click("okBtn");
                Assert.Equal("Buy this ship for 5000 gold?", Find("textUIs0").GetComponent<UnityEngine.UI.Text>().text);
                Click("Ok");
                Until(() => UserDataManager.Instance.haveShips.Contains(2));
                Assert.Contains(2, UserDataManager.Instance.haveShips);
                Assert.False(info.transform.Find("BuyState").gameObject.activeSelf);
            });
        }

        [Fact]
        public void MapToolPlacesATrapAndADecorationOnTheDeck()
        {
            WithHarbour(() =>
            {
                OpenMapTool();
                var ship = Scene.MapToolScene.Instance.GetMyShip();
                Click("Traps");
                Click("mapObjectImage");
                Panel<UI.MapToolEditPanel>();
                Click("Done");
                Assert.Single(ship.GetObjectInShip());
                Assert.Single(UserDataManager.Instance.ShipDeploySerialData.MapObjs);

                Click("Decorations");
                Click("priceImageText");
                // Not owned: the move handle shows its price.
                Assert.Equal("100", Find("UIObjectMove(Clone)/priceImageText/text").GetComponent<UnityEngine.UI.Text>().text);
                Click("Done");
                // bought from the server, then placed
                Until(() => UserDataManager.Instance.ShipDeploySerialData.DecoObjs.Count == 1);
                Assert.Equal(900, (int)UserDataManager.Instance.GameMoney);
                Assert.False(UIManager.Instance.TryGetPanel(out UI.UIObjectMove _));
            });
        }

        [Fact]
        public void ATapInPointModeFiresAPirateButNotFromTheBottomOfTheScreen()
        {
            WithHarbour(() =>
            {
                var battle = StartRegionBattle();
                var cannon = battle.myShip.CharacterCannon;
                Click("CannonMode");
                Click("DeckCoinSlot0");
                Assert.True(cannon.IsLoaded);

                // The bottom fifth of the screen reloads the pirate instead of firing it.
                Vector3 low = CameraManager.GetMainCamera().WorldToScreenPoint(battle.enemyShip.GetPos());
                Input.StandInTap(new Vector2(low.x, 100));
                do
                    Runtime.Frame();
                while (Input.StandInBusy);
                Assert.True(cannon.IsLoaded);
                Assert.DoesNotContain(battle.myShip.GetCharactersInShip(), c => c.GetIsFiring());

                Tap(battle.enemyShip.GetPos() + new Vector2(0, 0.5f));
                Assert.False(cannon.IsLoaded);
                Assert.Contains(battle.myShip.GetCharactersInShip(), c => c.GetIsFiring());
            });
        }

        [Fact]
        public void ADragBackFromTheCannonFiresAPirate()
        {
            WithHarbour(() =>
            {
                var battle = StartRegionBattle();
                var cannon = battle.myShip.CharacterCannon;
                Click("DeckCoinSlot0");
                // A tap away from the cannon puts the deck away; the move button brings the
                // camera back to the cannon.
                Tap(battle.enemyShip.GetPos());
                Click("moveButton");
                StandIn.Frames(60);

                Vector3 at = CameraManager.GetMainCamera().WorldToScreenPoint(cannon.transform.position);
                // pulled back past the full pull: the power stays at the cannon's maximum
                Input.StandInDrag(at, at + new Vector3(-200, -150, 0), 15);
                do
                {
                    Runtime.Frame();
                    Assert.True(cannon.Power <= cannon.GetPower(), cannon.Power + " over " + cannon.GetPower());
                }
                while (Input.StandInBusy);
                Assert.False(cannon.IsLoaded);
                StandIn.Frames(10);
                Assert.Contains(CharacterManager.Instance.CharacterList, c => c != null && c.GetCurTeam() == Enums.Pirate.Team.Player && c.GetIsFiring());
            });
        }

        [Fact]
        public void ARivalAccountSailsOnTheWorldMapAndItsStartOpensAPvPBattleAgainstItsCrew()
        {
            WithHarbour(() =>
            {
                Click("WorldMap");
                Until(() => UnityEngine.Object.FindObjectsOfType<WorldmapShip>().Length > 4); // the region's three ships, the coin ship, the rival
                var rival = UnityEngine.Object.FindObjectsOfType<WorldmapShip>().Single(ship => Field<Schema.Data.WorldPvP.Info>(ship, "pvpInfo") != null);
                Tap(rival.transform.position);
                Assert.Equal("Blackbeard", Find("enemyNameText").GetComponent<UnityEngine.UI.Text>().text);

                Click("Start");
                Until(() => Scene.InGameScene.Instance != null && Scene.InGameScene.Instance.LoadComplete);
                var battle = Scene.InGameScene.Instance;
                Assert.Equal(Enums.Ingame.GameMode.RegionBattlePVP, battle.CurMode);
                // the rival's deployed ship: a new account's, its first two pirates aboard
                Assert.Equal(2, battle.enemyShip.GetComponentsInChildren<Character>().Length);

                // leaving the live fight counts as a loss, reported with the fight's replay
                Until(() => battle.IsActivateBattle);
                Click("backButton");
                PopupOnTop().GetComponentInChildren<UI.Popup.DefualtPopupStyle>().PlayButtonEvent(0);
                Assert.True(UIManager.Instance.TryGetPanel(out UI.UILose _));
                Assert.Equal(Enums.Ingame.GameMode.Unknown, battle.CurMode);
                Until(() => battle.GetState() == Scene.InGameScene.GameState.End);
                Assert.False(UIManager.Instance.TryGetPanel(out UI.ClearPanel _));
            }, rival: "Blackbeard");
        }

        [Fact]
        public void ALostBattleShowsTheDefeatAndClosesToTheWorldMap()
        {
            WithHarbour(() =>
            {
                var battle = StartRegionBattle();
                FireTheCrew(battle);
                Assert.Equal(Scene.InGameScene.GameState.End, battle.GetState());
                Panel<UI.UILose>();

                Click("Close");
                Until(() => Scene.WorldmapScene.Instance != null && UIManager.Instance.TryGetPanel(out UI.WorldMapPanel _));
            });
        }

        [Fact]
        public void AColosseumLossIsReportedAndCountedOnClosingTheDefeat()
        {
            WithHarbour(() =>
            {
                LoseAColosseumFight();
                Until(() => UserDataManager.Instance.ColosseumLose == 1);
                Assert.Equal(0, (int)UserDataManager.Instance.ColosseumWin);
            });
        }

        // A free user past the tutorial sees an interstitial on a defeat, the first defeat only
        // starting its timer.
        [Fact]
        public void AFreeUsersSecondDefeatShowsAnInterstitial()
        {
            int shown = 0;
            Application.LogCallback log = (text, stack, type) => { if (text.StartsWith("InterstitialAd: shown")) shown++; };
            Application.logMessageReceived += log;
            try
            {
                WithHarbour(() =>
                {
                    LoseAColosseumFight();
                    Assert.Equal(0, shown);
                    LoseAColosseumFight();
                    Assert.Equal(1, shown);
                });
            }
            finally
            {
                Application.logMessageReceived -= log;
            }
        }

        // Harbour -> the colosseum's fight -> its defeat, the gunpowder spent -> closed, back in the
        // harbour.
        static void LoseAColosseumFight()
        {
            Click("Colosseum");
            Until(() => UIManager.Instance.TryGetPanel(out UI.ColosseumInfoPanel _));
            Click("ColosseumInfoPanel(Clone)/Start");
            Until(() => Scene.InGameScene.Instance != null && Scene.InGameScene.Instance.LoadComplete);
            Assert.Equal(Enums.Ingame.GameMode.Colosseum, Scene.InGameScene.Instance.CurMode);
            StandIn.Frames(30);
            UserDataManager.Instance.GunpowderCost = 0;
            Until(() => UIManager.Instance.TryGetPanel(out UI.UILose _));
            Click("UILose(Clone)/Close");
            Until(() => Scene.PortScene.Instance != null && UIManager.Instance.TryGetPanel(out UI.InPortPanel _));
        }

        [Fact]
        public void TheShippedReplayPlaysItsFightToTheRecordedLossAndBackLeadsToTheHarbour()
        {
            WithHarbour(() =>
            {
                // the replay manager's load toggle reads the record in data_map.unity3d: a fight
                // against a rival's crew in which two pirates were fired and the fight was lost
                typeof(ReplayManager).GetField("loadData", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(ReplayManager.Instance, true);
                Until(() => Scene.InGameScene.Instance != null && Scene.InGameScene.Instance.LoadComplete);
                var replay = Scene.InGameScene.Instance;
                Assert.Equal(Enums.Ingame.GameMode.RegionReplayPVP, replay.CurMode);
                Panel<UI.UIReplayPanel>();

                Until(() => replay.GetState() == Scene.InGameScene.GameState.End, 6000);
                Panel<UI.UILose>();
                // every recorded action (the loads and the two shots) was played
                Assert.Empty(Field<System.Collections.Generic.Queue<Replay.ReplayAction>>(ReplayManager.Instance, "replayQue"));

                Click("UIReplayPanel(Clone)/Back");
                Assert.Equal("Leave the battle?", Find("textUIs0").GetComponent<UnityEngine.UI.Text>().text);
                Click("Ok");
                Until(() => UIManager.Instance.TryGetPanel(out UI.InPortPanel _));
            });
        }

        [Fact]
        public void AReplayLeftPartWayFiresNoneOfItsPiratesInTheNextBattle()
        {
            WithHarbour(() =>
            {
                typeof(ReplayManager).GetField("loadData", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(ReplayManager.Instance, true);
                Until(() => Scene.InGameScene.Instance != null && Scene.InGameScene.Instance.LoadComplete);
                Wait(3);
                Click("UIReplayPanel(Clone)/Back");
                Click("Ok");
                Until(() => UIManager.Instance.TryGetPanel(out UI.InPortPanel _));

                // nobody touches the cannon: both pirates stay aboard
                var battle = StartRegionBattle();
                Wait(12);
                Assert.Equal(2, battle.myShip.GetCharactersInShip().Count);
            });
        }

        [Fact]
        public void OutOfGunpowderTheRechargeGoesToTheServerAndTheFightGoesOn()
        {
            WithHarbour(() =>
            {
                var battle = StartRegionBattle();
                UserDataManager.Instance.GunpowderCost = 0;
                StandIn.Frames(5);
                Assert.Equal(Scene.InGameScene.GameState.End, battle.GetState());
                Panel<UI.UILose>();

                // the recharge's price in gems (UserLevel.GunpowderRecharge), taken by the server
                Galrolio.Network.Write(new Message.Module.Tool.SetCash { Cash = 10 }, true);
                Until(() => UserDataManager.Instance.CashMoney == 10);
                Click("GunPowderBtn");
                Until(() => battle.GetState() == Scene.InGameScene.GameState.Battle);
                Assert.Equal(300, (int)UserDataManager.Instance.GunpowderCost);
                Assert.Equal(0, (int)UserDataManager.Instance.CashMoney);
                Assert.False(UIManager.Instance.TryGetPanel(out UI.UILose _));
                Panel<UI.InGameDeckPanel>();
            });
        }
    }
}
